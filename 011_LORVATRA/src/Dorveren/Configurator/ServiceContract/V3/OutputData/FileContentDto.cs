/*
 * Data contract carrying one file as a name plus its raw bytes; both members must be present when
 * it is deserialized.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.OutputData
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
    [System.Serializable]
	public class FileContentDto
	{
		[DataMember(IsRequired = true)]
		public string Filename { get; set; }
		[DataMember(IsRequired = true)]
		public byte[] Blob { get; set; }
	}
}
