/*
 * Defines the output object graph of one configuration. A ConfigurationDto root holds flat lists
 * of components, BOM components, pages and integration outputs, and every item derives from
 * BaseDto for its numeric Id. Many child types sit in their owner's list and also carry the
 * owner's Id (ComponentId, PageId, ScreenId and the like), while several types hold a nullable
 * ParentId instead. Constructors create empty lists so that objects built in code can be filled at
 * once. DataContractSerializer does not run constructors, so deserialized objects get their lists
 * from the payload.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2.OutputData
{
    [Serializable]
    [DataContract(Name = "BaseDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class BaseDto
    {
        /// <summary>
        /// Id is virtual so that a subclass can override it. DataContractSerializer writes these
        /// base members before a subclass's own members.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual long Id { get; set; }
    }

    [Serializable]
    [DataContract(Name = "ConfigurationDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class ConfigurationDto : BaseDto
    {
        /// <summary>
        /// Starts with four empty lists, so callers can add items without null checks. A
        /// deserialized instance instead holds whatever lists, or nil values, the payload supplied.
        /// </summary>
        public ConfigurationDto()
        {
            BomComponents = new List<BomComponentDto>();
            Components = new List<ComponentDto>();
            Pages = new List<PageDto>();
            IntegrationOutputs = new List<IntegrationOutputDto>();
        }

        [DataMember(IsRequired = true)]
        public override long Id { get; set; }

        /// <summary>
        /// Members in this file set no Name, so each property name becomes the element name.
        /// Renaming a property changes what the serializer reads and writes.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual string HeaderId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ConfigurationId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ResourcePathRoot { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ResourceLinkRoot { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool Partial { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ApplicationServerId { get; set; }

        /// <summary>
        /// The input and output parameters are kept as XML text rather than typed objects, and this
        /// class neither parses nor validates them.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual string InputParametersXml { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string OutputParametersXml { get; set; }

        /// <summary>
        /// The InProgress pair holds a second set of XML strings next to InputParametersXml and
        /// OutputParametersXml. Nothing in this class moves text between the two sets.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual string InProgressInputParametersXml { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string InProgressOutputParametersXml { get; set; }

        /// <summary>
        /// Components is one flat list. ComponentDto has no list of child components, only a
        /// ParentId, so any hierarchy among components is expressed by Id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual IList<ComponentDto> Components { get; set; }

        /// <summary>
        /// BomComponentDto likewise has only a ParentId and no child component list, so BOM nesting
        /// is also expressed by Id.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual IList<BomComponentDto> BomComponents { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<PageDto> Pages { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<IntegrationOutputDto> IntegrationOutputs { get; set; }
    }

    /// <summary>
    /// A component with its own detail and attribute lists. ComponentSequence is an int that this
    /// type does not keep unique.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ComponentDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class ComponentDto : BaseDto
    {
        public ComponentDto()
        {
            Details = new List<DetailDto>();
            ComponentAttributes = new List<ComponentAttributeDto>();
        }

        /// <summary>
        /// ParentId is nullable, so a component may carry no parent reference, but the element must
        /// still be present, possibly as nil.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual long? ParentId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual int ComponentSequence { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Namespace { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ComponentName { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string RulesetName { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<DetailDto> Details { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<ComponentAttributeDto> ComponentAttributes { get; set; }
    }

    /// <summary>
    /// A general name and value attribute with a data type, used in the attribute lists of BOM
    /// components, Mfg details, operations and work instructions. Value is text regardless of
    /// DataType.
    /// </summary>
    [Serializable]
    [DataContract(Name = "AttributeDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class AttributeDto : BaseDto
    {
        [DataMember(IsRequired = true)]
        public virtual long? ParentId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual DataType DataType { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Name { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Value { get; set; }
    }

    /// <summary>
    /// Adds the owning ComponentId and a list of classification strings to AttributeDto, and keeps
    /// the inherited ParentId.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ComponentAttributeDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class ComponentAttributeDto : AttributeDto
    {
        public ComponentAttributeDto()
        {
            Classifications = new List<string>();
        }

        [DataMember(IsRequired = true)]
        public virtual long ComponentId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<string> Classifications { get; set; }
    }

    /// <summary>
    /// Carries the same print and detail fields as Detail, plus ids, a reference variable and a
    /// visibility flag. PrintSequence here is a nullable decimal while Detail uses an int, so
    /// copying a value such as 2.5 into Detail needs an explicit conversion and a null check.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DetailDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class DetailDto : BaseDto
    {
        [DataMember(IsRequired = true)]
        public virtual long ComponentId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual DetailType Type { get; set; }

        [DataMember(IsRequired = true)]
        public virtual int DetailSequence { get; set; }

        [DataMember(IsRequired = true)]
        public virtual decimal? PrintSequence { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string PrintCode { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Description { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string DetailValue { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ReferenceVariable { get; set; }

        /// <summary>
        /// Visible is a nullable bool, so three states travel: true, false and nil.
        /// </summary>
        [DataMember(IsRequired = true)]
        public virtual bool? Visible { get; set; }

        [DataMember(IsRequired = true)]
        public virtual DataType DataType { get; set; }
    }

    /// <summary>
    /// A numbered, captioned page that owns its screens. Number is not checked for uniqueness here.
    /// </summary>
    [Serializable]
    [DataContract(Name = "PageDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class PageDto : BaseDto
    {
        public PageDto()
        {
            Screens = new List<ScreenDto>();
        }

        [DataMember(IsRequired = true)]
        public virtual int Number { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Caption { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<ScreenDto> Screens { get; set; }
    }

    /// <summary>
    /// A screen within a page. PageId repeats the owning page's Id, and the Show flags, Visible and
    /// Sequence are carried as plain values without checks.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ScreenDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class ScreenDto : BaseDto
    {
        public ScreenDto()
        {
            ScreenOptions = new List<ScreenOptionDto>();
        }

        [DataMember(IsRequired = true)]
        public virtual long PageId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Title { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Description { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool ShowDescription { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool ShowLine { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool ShowTitle { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool Visible { get; set; }

        [DataMember(IsRequired = true)]
        public virtual int Sequence { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<ScreenOptionDto> ScreenOptions { get; set; }
    }

    /// <summary>
    /// One option on a screen, with visible and locked flags, a caption, a value description and a
    /// sequence. ComponentAttributeId is a nullable long, so an option may carry no attribute id.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ScreenOptionDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class ScreenOptionDto : BaseDto
    {
        [DataMember(IsRequired = true)]
        public virtual long ScreenId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool Visible { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool Locked { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string PrintCode { get; set; }

        [DataMember(IsRequired = true)]
        public virtual DataType DataType { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string Caption { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ValueDescription { get; set; }

        [DataMember(IsRequired = true)]
        public virtual int Sequence { get; set; }

        [DataMember(IsRequired = true)]
        public virtual long? ComponentAttributeId { get; set; }
    }

    /// <summary>
    /// A BOM entry that holds attributes, operations and Mfg details. The nullable
    /// ConsumedOperationId sits beside the ConsumedOperationNo string, and neither is checked
    /// against the other.
    /// </summary>
    [Serializable]
    [DataContract(Name = "BomComponentDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class BomComponentDto : BaseDto
    {
        public BomComponentDto()
        {
            Attributes = new List<AttributeDto>();
            Operations = new List<OperationDto>();
            MfgDetails = new List<MfgDetailDto>();
        }

        [DataMember(IsRequired = true)]
        public virtual long? ParentId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ComponentName { get; set; }

        [DataMember(IsRequired = true)]
        public virtual long? ConsumedOperationId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string ConsumedOperationNo { get; set; }

        [DataMember(IsRequired = true)]
        public virtual bool IsComponent { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<AttributeDto> Attributes { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<OperationDto> Operations { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<MfgDetailDto> MfgDetails { get; set; }
    }

    /// <summary>
    /// A detail under a BOM component, pointing back to it through BomComponentId, labelled by
    /// CommentNo, and holding its own attribute list.
    /// </summary>
    [Serializable]
    [DataContract(Name = "MfgDetailDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class MfgDetailDto : BaseDto
    {
        public MfgDetailDto()
        {
            Attributes = new List<AttributeDto>();
        }

        [DataMember(IsRequired = true)]
        public virtual long BomComponentId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string CommentNo { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<AttributeDto> Attributes { get; set; }
    }

    /// <summary>
    /// An operation under a BOM component that holds attributes and a list of work instructions.
    /// Its back-reference member has no explicit Name, so the property name as spelled is the wire
    /// name.
    /// </summary>
    [Serializable]
    [DataContract(Name = "OperationDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class OperationDto : BaseDto
    {
        public OperationDto()
        {
            Attributes = new List<AttributeDto>();
            WorkInstructions = new List<WorkInstructionDto>();
        }

        [DataMember(IsRequired = true)]
        public virtual long BomComponenetId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string OperationNo { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<AttributeDto> Attributes { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<WorkInstructionDto> WorkInstructions { get; set; }
    }

    /// <summary>
    /// A work instruction under an operation, identified by InstructionNo and carrying its own
    /// attributes.
    /// </summary>
    [Serializable]
    [DataContract(Name = "WorkInstructionDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class WorkInstructionDto : BaseDto
    {
        public WorkInstructionDto()
        {
            Attributes = new List<AttributeDto>();
        }

        [DataMember(IsRequired = true)]
        public virtual long OperationId { get; set; }

        [DataMember(IsRequired = true)]
        public virtual string InstructionNo { get; set; }

        [DataMember(IsRequired = true)]
        public virtual IList<AttributeDto> Attributes { get; set; }
    }

    /// <summary>
    /// One integration output, named by TemplateName, with a string IntegrationOutputId alongside
    /// the inherited numeric Id. Unlike the other DTOs here it has no constructor and no virtual
    /// properties, so Attributes stays null until a caller assigns a list.
    /// </summary>
    [Serializable]
    [DataContract(Name = "IntegrationOutputDto", Namespace = "http://dorveren.com/pcm/v2")]
    public class IntegrationOutputDto : BaseDto
    {
        [DataMember(IsRequired = true)]
        public string TemplateName { get; set; }

        [DataMember(IsRequired = true)]
        public string IntegrationOutputId { get; set; }

        [DataMember(IsRequired = true)]
        public IList<IntegrationOutputAttributeDto> Attributes { get; set; }
    }
}
