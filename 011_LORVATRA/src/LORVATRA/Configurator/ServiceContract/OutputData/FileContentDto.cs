/*
 * Pairs a file name with its contents as a byte array for transfer as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class FileContentDto
    {
        [DataMember]
        public string Filename { get; set; }
        [DataMember]
        public byte[] Blob { get; set; }
    }
}
