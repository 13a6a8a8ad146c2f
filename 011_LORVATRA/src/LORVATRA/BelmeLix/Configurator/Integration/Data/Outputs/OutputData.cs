/*
 * Serializable data models for integration output: pages with their screens and screen options,
 * bill-of-materials components with their operations, work instructions and manufacturing details,
 * each with attribute lists, plus a general output attribute tree and file content. A child model
 * sits in its parent's list and also carries an id field naming a parent, such as PageId, ScreenId
 * or OperationId. Most models have internal setters, so only code in this assembly can fill them.
 * Attribute, ComponentAttribute, IntegrationOutputAttribute and FileContent have public setters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
/// Model namespace used by Integration Core Class
namespace LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs {
	/// Attribute model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class Attribute {
		/// <summary>
		/// Every setter here is public, and the constructor assigns nothing, so Name and ParentId
		/// start null and Id starts at 0.
		/// </summary>
		public Attribute() { }
		/// Id
		public Int64 Id {
			get;
			set;
		}
		/// ParentId
		public Int64? ParentId {
			// Nullable, so null means no parent id was given, which is distinct from an id of 0.
			get;
			set;
		}
		/// Name
		public String Name {
			get;
			set;
		}
		/// Value
		public AttributeValue Value {
			get;
			set;
		}
	}
	/// ComponentAttribute model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class ComponentAttribute : Attribute {
		/// <summary>
		/// Classifications starts as an empty list so callers can add to it at once. Because
		/// ComponentAttribute derives from Attribute, an instance can also go into any
		/// IList&lt;Attribute&gt;, such as BomComponent.Attributes.
		/// </summary>
		public ComponentAttribute() { 
			Classifications = new List<String>();
		}
		/// ComponentId
		public Int64 ComponentId {
			get;
			set;
		}
		/// Classifications
		public IList<String> Classifications {
			get;
			set;
		}
	}
	/// Detail model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class Detail {
		/// <summary>
		/// Every Detail setter is internal, so code outside this assembly can read a Detail but not
		/// fill one. PrintSequence and Visible are nullable and stay null when no value was set.
		/// </summary>
		public Detail() { }
		/// Id
		public Int64 Id { get; internal set; }
		/// ComponentId
		public Int64 ComponentId { get; internal set; }
		/// Type
		public DetailType Type { get; internal set; }
		/// DetailSequence
		public Int32 DetailSequence { get; internal set; }
		/// PrintSequence
		public Decimal? PrintSequence { get; internal set; }
		/// PrintCode
		public String PrintCode { get; internal set; }
		/// Description
		public String Description { get; internal set; }
		/// Value
		public AttributeValue Value { get; internal set; }
		/// ReferenceVariable
		public String ReferenceVariable { get; internal set; }
		/// Visible
		public Boolean? Visible { get; internal set; }
	}
	/// Page model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class Page {
		/// <summary>
		/// Page is the root of the page, screen and screen option tree. Screens begins empty rather
		/// than null.
		/// </summary>
		public Page() { 
			Screens = new List<Screen>();
		}
		/// Id
		public Int64 Id { get; internal set; }
		/// Number
		public Int32 Number { get; internal set; }
		/// Caption
		public String Caption { get; internal set; }
		/// Screens
		public IList<Screen> Screens { get; internal set; }
	}
	/// Screen model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class Screen {
		/// <summary>
		/// ScreenOptions begins empty; each ScreenOption names its screen through ScreenId.
		/// </summary>
		public Screen() { 
			ScreenOptions = new List<ScreenOption>();
		}
		/// Id
		public Int64 Id { get; internal set; }
		/// PageId
		public Int64 PageId { get; internal set; }
		/// Title
		public String Title { get; internal set; }
		/// Description
		public String Description { get; internal set; }
		/// ShowDescription
		public Boolean ShowDescription { get; internal set; }
		/// ShowLine
		public Boolean ShowLine { get; internal set; }
		/// ShowTitle
		public Boolean ShowTitle { get; internal set; }
		/// Visible
		public Boolean Visible { get; internal set; }
		/// Sequence
		public Int32 Sequence { get; internal set; }
		/// ScreenOptions
		public IList<ScreenOption> ScreenOptions { get; internal set; }
	}
	/// ScreenOption model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class ScreenOption {
		/// <summary>
		/// A new ScreenOption starts with Visible and Locked both false and a null
		/// ComponentAttributeId.
		/// </summary>
		public ScreenOption() { }
		/// Id
		public Int64 Id { get; internal set; }
		/// ScreenId
		public Int64 ScreenId { get; internal set; }
		/// Visible
		public Boolean Visible { get; internal set; }
		/// Locked
		public Boolean Locked { get; internal set; }
		/// PrintCode
		public String PrintCode { get; internal set; }
		/// DataType
		public DataType DataType { get; internal set; }
		/// Caption
		public String Caption { get; internal set; }
		/// ValueDescription
		public String ValueDescription { get; internal set; }
		/// Sequence
		public Int32 Sequence { get; internal set; }
		/// ComponentAttributeId
		public Int64? ComponentAttributeId { get; internal set; }
	}
	/// BomComponent model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class BomComponent {
		/// <summary>
		/// All three child lists start empty, so a component without attributes, operations or
		/// manufacturing details still has lists to iterate. ParentId and ConsumedOperationId are
		/// nullable and start null.
		/// </summary>
		public BomComponent() { 
			Attributes = new List<Attribute>();
			Operations = new List<Operation>();
			MfgDetails = new List<MfgDetail>();
		}
		/// Id
		public Int64 Id { get; internal set; }
		/// ParentId
		public Int64? ParentId { get; internal set; }
		/// ComponentName
		public String ComponentName { get; internal set; }
		/// ConsumedOperationId
		public Int64? ConsumedOperationId { get; internal set; }
		/// ConsumedOperationNo
		public String ConsumedOperationNo { get; internal set; }
		/// IsComponent
		public Boolean IsComponent { get; internal set; }
		/// Attributes
		public IList<Attribute> Attributes { get; internal set; }
		/// Operations
		public IList<Operation> Operations { get; internal set; }
		/// MfgDetails
		public IList<MfgDetail> MfgDetails { get; internal set; }
	}
	/// MfgDetail model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class MfgDetail {
		/// <summary>
		/// Attributes starts empty. BomComponentId is a plain Int64, so it reads 0 until assigned.
		/// </summary>
		public MfgDetail() { 
			Attributes = new List<Attribute>();
		}
		/// Id
		public Int64 Id { get; internal set; }
		/// BomComponentId
		public Int64 BomComponentId { get; internal set; }
		/// CommentNo
		public String CommentNo { get; internal set; }
		/// Attributes
		public IList<Attribute> Attributes { get; internal set; }
	}
	/// Operation model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class Operation {
		/// <summary>
		/// Both lists start empty, and each WorkInstruction names its operation through
		/// OperationId.
		/// </summary>
		public Operation() { 
			Attributes = new List<Attribute>();
			WorkInstructions = new List<WorkInstruction>();
		}
		/// Id
		public Int64 Id { get; internal set; }
		/// BomComponenetId
		public Int64 BomComponenetId { get; internal set; }
		/// OperationNo
		public String OperationNo { get; internal set; }
		/// Attributes
		public IList<Attribute> Attributes { get; internal set; }
		/// <summary>
		/// Work Instructions to go with the Operation
		/// </summary>
		public IList<WorkInstruction> WorkInstructions { get; internal set; }
	}
	/// WorkInstruction model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class WorkInstruction {
		public WorkInstruction() { 
			Attributes = new List<Attribute>();
		}
		/// Id
		public Int64 Id { get; internal set; }
		/// OperationId
		public Int64 OperationId { get; internal set; }
		/// InstructionNo
		public String InstructionNo { get; internal set; }
		/// Attributes
		public IList<Attribute> Attributes { get; internal set; }
	}
	/// Integration Output
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class IntegrationOutput {
		/// <summary>
		/// Unlike most models here, the constructor leaves Attributes null, so readers must check
		/// it before iterating. Its setter is internal, so only this assembly can supply the list.
		/// </summary>
		public IntegrationOutput() { }
		/// Id
		public Int64 Id { get; internal set; }
		/// TemplateName
		public String TemplateName { get; internal set; }
		/// IntegrationOutputId
		public String IntegrationOutputId { get; internal set; }
		/// Attributes
		public IList<IntegrationOutputAttribute> Attributes { get; internal set; }
	}
	/// Model for holding Integration Output values
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class IntegrationOutputAttribute {
		/// <summary>
		/// Each IntegrationOutputAttribute can hold its own Attributes list, forming a tree of any
		/// depth. The list is not created here, so a node may have null rather than empty children.
		/// </summary>
		public IntegrationOutputAttribute() { }
		/// Name
		public String Name { get; set; }
		/// Value
		public AttributeValue Value { get; set; }
		/// Attributes
		public IList<IntegrationOutputAttribute> Attributes { get; set; }
	}
	/// FileContent model
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializable") ]
	public class FileContent {
		/// <summary>
		/// Neither property is set here, so Filename and Blob both start null.
		/// </summary>
		public FileContent() { }
		/// Filename
		public String Filename { get; set; }
		/// Blob
		public Byte[] Blob { get; set; }
	}
}
