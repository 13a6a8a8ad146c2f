/*
 * Defines the output object graph of a configuration, rooted at ConfigurationDto and marked both
 * for data-contract and for [Serializable] runtime serialization. Every class derives from BaseDto
 * for its long Id. Children point back to their owners through ids such as ComponentId, PageId,
 * ScreenId and BomComponentId, and nullable ParentId values relate items of the same kind.
 * Constructors start each collection as an empty List, but DataContractSerializer does not run
 * constructors, so a deserialized instance holds exactly the lists its message carried. The
 * properties are virtual auto-properties with no logic, and nothing checks that linked ids match.
 */
namespace Dorveren.Configurator.ServiceContract.V3.OutputData
{
    using System;
    using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Diagnostics.CodeAnalysis;
	
	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
	public partial class BaseDto {
	
		/// <summary>
		/// ConfigurationDto overrides this with its own DataMember attribute, while the other DTOs
		/// inherit it as is; a long left unassigned is sent as 0.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual long Id {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.BomComponentDto>..ctor()")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.ComponentDto>..ctor()")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.PageDto>..ctor()")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.IntegrationOutputDto>..ctor()")]
	public partial class ConfigurationDto 
			: BaseDto {
				
		/// <summary>
		/// Seeds all four collections so a newly built DTO can be filled with Add without null
		/// checks. An instance made by DataContractSerializer skips this constructor and takes its
		/// lists from the message, where a nil element leaves one null.
		/// </summary>
		public ConfigurationDto() {			
			BomComponents = new List<BomComponentDto>();
			Components = new List<ComponentDto>();
			Pages = new List<PageDto>();
			IntegrationOutputs = new List<IntegrationOutputDto>();
		}
		
		[DataMember(IsRequired=true)]
		public override long Id {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string HeaderId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ConfigurationId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ResourcePathRoot {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ResourceLinkRoot {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool Partial {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ApplicationServerId {
			get;set;
		}			
	
		/// <summary>
		/// The four XML members hold text in a plain pair and an InProgress pair; this class
		/// neither parses nor validates them.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual string InputParametersXml {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string OutputParametersXml {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string InProgressInputParametersXml {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string InProgressOutputParametersXml {
			get;set;
		}			
	
		/// <summary>
		/// The list is flat, so any hierarchy has to be rebuilt from each item's nullable ParentId
		/// matched against the Id values in the same list.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual IList<ComponentDto> Components {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<BomComponentDto> BomComponents {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<PageDto> Pages {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<IntegrationOutputDto> IntegrationOutputs {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.DetailDto>..ctor()")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.ComponentAttributeDto>..ctor()")]
	public partial class ComponentDto 
			: BaseDto {
				
		/// <summary>
		/// Starts Details and ComponentAttributes empty for new instances; a deserialized instance
		/// gets them from the message instead.
		/// </summary>
		public ComponentDto() {			
			Details = new List<DetailDto>();
			ComponentAttributes = new List<ComponentAttributeDto>();
		}
		
		[DataMember(IsRequired=true)]
		public virtual long? ParentId {
			get;set;
		}			
	
		/// <summary>
		/// A plain int; list order is whatever was added or received, and nothing here sorts by
		/// this value.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual int ComponentSequence {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Namespace {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ComponentName {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string RulesetName {
			get;set;
		}			
	
		/// <summary>
		/// Each DetailDto and ComponentAttributeDto also stores its owner's Id in ComponentId, so
		/// the link is held twice: by containment here and by id in the child.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual IList<DetailDto> Details {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<ComponentAttributeDto> ComponentAttributes {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	public partial class AttributeDto 
			: BaseDto {
				
		/// <summary>
		/// Used directly in the BomComponentDto and MfgDetailDto lists and extended by
		/// ComponentAttributeDto. Value is kept as a string next to DataType, so conversion to a
		/// typed value happens outside this class.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual long? ParentId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual DataType DataType {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Name {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Value {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<System.String>..ctor()")]
	public partial class ComponentAttributeDto 
			: AttributeDto {
				
		/// <summary>
		/// Classifications starts as an empty list of strings for new instances.
		/// </summary>
		public ComponentAttributeDto() {			
			Classifications = new List<string>();
		}
		
		/// <summary>
		/// Adds a required owning ComponentId on top of the inherited nullable ParentId.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual long ComponentId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<string> Classifications {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	public partial class DetailDto 
			: BaseDto {
				
		[DataMember(IsRequired=true)]
		public virtual long ComponentId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual DetailType Type {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual int DetailSequence {
			get;set;
		}			
	
		/// <summary>
		/// PrintSequence is a nullable decimal while DetailSequence is an int, and Visible below is
		/// a nullable bool. A null is sent as a nil element, because the members are required and
		/// emit default values.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual decimal? PrintSequence {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string PrintCode {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Description {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string DetailValue {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ReferenceVariable {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool? Visible {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual DataType DataType {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.ScreenDto>..ctor()")]
	public partial class PageDto 
			: BaseDto {
				
		/// <summary>
		/// Starts Screens empty for new instances; each ScreenDto in turn starts its own
		/// ScreenOptions list empty.
		/// </summary>
		public PageDto() {			
			Screens = new List<ScreenDto>();
		}
		
		[DataMember(IsRequired=true)]
		public virtual int Number {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Caption {
			get;set;
		}			
	
		/// <summary>
		/// Screens belong to this page by containment, and each ScreenDto also repeats the owner in
		/// PageId.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual IList<ScreenDto> Screens {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.ScreenOptionDto>..ctor()")]
	public partial class ScreenDto 
			: BaseDto {
				
		public ScreenDto() {			
			ScreenOptions = new List<ScreenOptionDto>();
		}
		
		[DataMember(IsRequired=true)]
		public virtual long PageId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Title {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Description {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool ShowDescription {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool ShowLine {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool ShowTitle {
			get;set;
		}			
	
		/// <summary>
		/// The flags on this class are non-nullable bools, unlike DetailDto's nullable Visible, so
		/// an unset flag is sent as false.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual bool Visible {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual int Sequence {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<ScreenOptionDto> ScreenOptions {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	public partial class ScreenOptionDto 
			: BaseDto {
				
		[DataMember(IsRequired=true)]
		public virtual long ScreenId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool Visible {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool Locked {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string PrintCode {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual DataType DataType {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string Caption {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ValueDescription {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual int Sequence {
			get;set;
		}			
	
		/// <summary>
		/// Nullable, so a screen option can refer to a ComponentAttributeDto by its Id or to
		/// nothing; the reference is not checked.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual long? ComponentAttributeId {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.AttributeDto>..ctor()")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.OperationDto>..ctor()")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.MfgDetailDto>..ctor()")]
	public partial class BomComponentDto 
			: BaseDto {
				
		/// <summary>
		/// Starts all three lists empty. The Attributes here are plain AttributeDto items, not
		/// ComponentAttributeDto.
		/// </summary>
		public BomComponentDto() {			
			Attributes = new List<AttributeDto>();
			Operations = new List<OperationDto>();
			MfgDetails = new List<MfgDetailDto>();
		}
		
		[DataMember(IsRequired=true)]
		public virtual long? ParentId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ComponentName {
			get;set;
		}			
	
		/// <summary>
		/// The id and the number are stored separately as given, and nothing here keeps them
		/// consistent with each other or with any OperationDto in Operations.
		/// </summary>
		[DataMember(IsRequired=true)]
		public virtual long? ConsumedOperationId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string ConsumedOperationNo {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual bool IsComponent {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<AttributeDto> Attributes {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<OperationDto> Operations {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<MfgDetailDto> MfgDetails {
			get;set;
		}			
	
	}


	[Serializable]
	[DataContract
		(Namespace="http://dorveren.com/pcm/v3")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="System.Collections.Generic.List`1<Dorveren.Configurator.ServiceContract.V3.OutputData.AttributeDto>..ctor()")]
	public partial class MfgDetailDto 
			: BaseDto {
				
		/// <summary>
		/// Seeds Attributes with an empty list; each MfgDetailDto points back to its owner through
		/// BomComponentId.
		/// </summary>
		public MfgDetailDto() {			
			Attributes = new List<AttributeDto>();
		}
		
		[DataMember(IsRequired=true)]
		public virtual long BomComponentId {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual string CommentNo {
			get;set;
		}			
	
		[DataMember(IsRequired=true)]
		public virtual IList<AttributeDto> Attributes {
			get;set;
		}			
	
	}

}
