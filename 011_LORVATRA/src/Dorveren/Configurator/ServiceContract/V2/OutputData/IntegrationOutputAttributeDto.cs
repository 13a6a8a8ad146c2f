/*
 * Data contract for one named output attribute with a string value and a DataType, holding child
 * attributes of the same type to form a tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2.OutputData
{
    [Serializable]
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class IntegrationOutputAttributeDto
    {
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string Value { get; set; }

        [DataMember(IsRequired = true)]
        public DataType DataType { get; set; }

        /// <summary>
        /// Children reuse this type, so attributes nest to any depth; a leaf must still supply this
        /// required member.
        /// </summary>
        [DataMember(IsRequired = true)]
        public IList<IntegrationOutputAttributeDto> Attributes { get; set; }
    }
}
