/*
 * Data contract for a whole UI state: the Pages tree, messages, detail and selection-summary
 * lists, an image URL, the option to focus, the configured price, a culture name and several
 * flags.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class UIData
	{
		[DataMember(IsRequired = true)]
		public Page[] Pages;
		[DataMember(IsRequired = true)]
		public Message[] Messages;
		[DataMember(IsRequired = true)]
		public Detail[] Details;
		[DataMember(IsRequired = true)]
		public Detail[] SelectionSummary;
		[DataMember(IsRequired = true)]
		public string ImageUrl;
		[DataMember(IsRequired = true)]
		public bool IsExecutionComplete;
		[DataMember(IsRequired = true)]
		public string OptionToFocus;
		/// <summary>
		/// ConfiguredPrice is a decimal, like the Range fields, so no binary floating-point
		/// rounding enters the contract.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal ConfiguredPrice;
		[DataMember(IsRequired = true)]
		public string CultureName;
		[DataMember(IsRequired = true)]
		public bool IsPartialSaveEnabled;
	}
}
