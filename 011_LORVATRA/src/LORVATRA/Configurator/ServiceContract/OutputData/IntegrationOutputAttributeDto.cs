/*
 * A named, typed value whose Attributes list holds more of the same type, forming a tree; with no
 * constructor, Attributes is null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class IntegrationOutputAttributeDto
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public DataType DataType { get; set; }
        [DataMember]
        public IList<IntegrationOutputAttributeDto> Attributes { get; set; }
    }
}
