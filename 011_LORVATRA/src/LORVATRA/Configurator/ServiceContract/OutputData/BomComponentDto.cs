/*
 * A component record with an optional ParentId, the consumed operation's id and number, an
 * IsComponent flag and lists of attributes, operations and MfgDetails, sent as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class BomComponentDto : BaseDto
    {
        /// <summary>
        /// The data contract serializer does not run constructors when it deserializes, so these
        /// lists are sure to be non-null only for instances created in code.
        /// </summary>
        public BomComponentDto()
        {
            Attributes = new List<AttributeDto>();
            Operations = new List<OperationDto>();
            MfgDetails = new List<MfgDetailDto>();
        }

        [DataMember]
        public virtual long? ParentId { get; set; }
        [DataMember]
        public virtual string ComponentName { get; set; }
        [DataMember]
        public virtual long? ConsumedOperationId { get; set; }
        [DataMember]
        public virtual string ConsumedOperationNo { get; set; }
        [DataMember]
        public virtual bool IsComponent { get; set; }
        [DataMember]
        public virtual IList<AttributeDto> Attributes { get; set; }
        [DataMember]
        public virtual IList<OperationDto> Operations { get; set; }
        [DataMember]
        public virtual IList<MfgDetailDto> MfgDetails { get; set; }
    }
}
