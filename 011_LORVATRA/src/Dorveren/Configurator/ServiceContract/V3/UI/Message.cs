/*
 * Data contract pairing a MessageType with its text; UIData carries an array of these.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class Message
	{
		[DataMember(IsRequired = true)]
		public MessageType Type;
		[DataMember(IsRequired = true)]
		public string Value;
	}
}
