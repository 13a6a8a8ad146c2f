/*
 * Data contract pairing an option ID with a value string, both required on deserialization.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class OptionSelection
	{
		[DataMember(IsRequired = true)]
		public string ID;
		[DataMember(IsRequired = true)]
		public string Value;
	}
}
