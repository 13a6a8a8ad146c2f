/*
 * Data contract pairing a file name with its raw bytes; both members must be present when a
 * message is deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2.OutputData
{
    [Serializable]
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class FileContentDto
    {
        [DataMember(IsRequired = true)]
        public string Filename { get; set; }

        [DataMember(IsRequired = true)]
        public byte[] Blob { get; set; }
    }
}
