/*
 * An instruction tied to an OperationId, with an InstructionNo and an attribute list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class WorkInstructionDto : BaseDto
    {
        /// <summary>
        /// Deserialized instances bypass this constructor, so Attributes may be null on them.
        /// </summary>
        public WorkInstructionDto()
        {
            Attributes = new List<AttributeDto>();
        }

        [DataMember]
        public virtual long OperationId { get; set; }
        [DataMember]
        public virtual string InstructionNo { get; set; }
        [DataMember]
        public virtual IList<AttributeDto> Attributes { get; set; }
    }
}
