/*
 * Data contract pairing a name with a namespace, both public fields required when it is
 * deserialized.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class Part
	{
		[DataMember(IsRequired = true)]
		public string Namespace;
		[DataMember(IsRequired = true)]
		public string Name;
	}
}
