/*
 * An operation tied to a component, with its number, its attributes and its WorkInstructions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class OperationDto : BaseDto
    {
        public OperationDto()
        {
            Attributes = new List<AttributeDto>();
            WorkInstructions = new List<WorkInstructionDto>();
        }

        /// <summary>
        /// The member serializes under the name BomComponenetId exactly as spelled, so every peer
        /// must use that same name.
        /// </summary>
        [DataMember]
        public virtual long BomComponenetId { get; set; }
        [DataMember]
        public virtual string OperationNo { get; set; }
        [DataMember]
        public virtual IList<AttributeDto> Attributes { get; set; }
        [DataMember]
        public virtual IList<WorkInstructionDto> WorkInstructions { get; set; }
    }
}
