/*
 * One named, typed attribute value with an optional ParentId, sent as a data contract; each data
 * member serializes under its property name.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class AttributeDto : BaseDto
    {
        [DataMember]
        public virtual long? ParentId { get; set; }
        [DataMember]
        public virtual DataType DataType { get; set; }
        [DataMember]
        public virtual string Name { get; set; }
        [DataMember]
        public virtual string Value { get; set; }
    }
}
