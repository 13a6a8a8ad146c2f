/*
 * Data contract for one option on a Screen, carrying its identity, its value as stored and as
 * displayed, display settings, state flags and help text. Its Ranges and SelectableValues arrays
 * hold the numeric ranges and the list of values it may take. Every member, including each flag,
 * is marked required, so DataContractSerializer rejects a payload that lacks any of them.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class ScreenOption
	{
		[DataMember(IsRequired = true)]
		public string ID;
		[DataMember(IsRequired = true)]
		public string Name;
		[DataMember(IsRequired = true)]
		public string Caption;
		[DataMember(IsRequired = true)]
		public DataType Type;
		/// <summary>
		/// Value and DisplayValue are separate strings, so the shown form can differ from the
		/// stored one.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Value;
		[DataMember(IsRequired = true)]
		public string DisplayValue;
		[DataMember(IsRequired = true)]
		public bool IsRequired;
		[DataMember(IsRequired = true)]
		public bool IsEnabled;
		[DataMember(IsRequired = true)]
		public bool IsVisible;
		[DataMember(IsRequired = true)]
		public AutoContinueMode AutoContinueMode;
		[DataMember(IsRequired = true)]
		public bool IsHighlighted;
		[DataMember(IsRequired = true)]
		public string Tooltip;
		[DataMember(IsRequired = true)]
		public string InformationMessage;
		[DataMember(IsRequired = true)]
		public string ApplicationLink;
		[DataMember(IsRequired = true)]
		public string InformationLink;
		[DataMember(IsRequired = true)]
		public string DisplayType;
		[DataMember(IsRequired = true)]
		public string DisplayPrecision;
		[DataMember(IsRequired = true)]
		public string DisplayFormat;
		[DataMember(IsRequired = true)]
		public bool IsPinnable;
		[DataMember(IsRequired = true)]
		public bool IsPinnableAcross;
		[DataMember(IsRequired = true)]
		public bool IsPinned;
		[DataMember(IsRequired = true)]
		public bool IsGlobalPinned;
		[DataMember(IsRequired = true)]
		public bool IsOverridden;
		[DataMember(IsRequired = true)]
		public bool IsDisplayableInRapidEntry;

		/// <summary>
		/// Ranges reuses the Range contract of Min, Max and Increment.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Range[] Ranges;
		[DataMember(IsRequired = true)]
		public ScreenOptionValue[] SelectableValues;
	}
}
