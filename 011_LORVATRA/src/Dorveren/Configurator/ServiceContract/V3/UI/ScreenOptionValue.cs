/*
 * Data contract for one selectable value of a ScreenOption.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class ScreenOptionValue
	{
		/// <summary>
		/// DataContractSerializer writes lower Order first and breaks ties alphabetically, so the
		/// wire order is Caption, ImageLink, IsEnabled, IsVisible, Value, then CustomProperties.
		/// </summary>
		[DataMember(IsRequired = true, Order = 0)]
		public string Value;
		[DataMember(IsRequired = true, Order = 0)]
		public string Caption;
		[DataMember(IsRequired = true, Order = 0)]
		public string ImageLink;
		[DataMember(IsRequired = true, Order = 0)]
		public bool IsVisible;
		[DataMember(IsRequired = true, Order = 0)]
		public bool IsEnabled;

		[DataMember(IsRequired = true, Order = 1)]
		public CustomProperty[] CustomProperties;
	}
}
