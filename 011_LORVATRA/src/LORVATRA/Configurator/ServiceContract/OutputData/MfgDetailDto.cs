/*
 * A record tied to a BomComponentId, with a CommentNo and an attribute list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class MfgDetailDto : BaseDto
    {
        /// <summary>
        /// Only instances built in code are sure to have a non-null Attributes list.
        /// </summary>
        public MfgDetailDto()
        {
            Attributes = new List<AttributeDto>();
        }

        [DataMember]
        public virtual long BomComponentId { get; set; }
        [DataMember]
        public virtual string CommentNo { get; set; }
        [DataMember]
        public virtual IList<AttributeDto> Attributes { get; set; }
    }
}
