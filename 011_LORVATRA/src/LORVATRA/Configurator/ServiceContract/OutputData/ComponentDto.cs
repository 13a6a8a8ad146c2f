/*
 * A component record with Id, optional ParentId, sequence, namespace, component and ruleset names,
 * plus Details and ComponentAttributes lists; it does not derive from BaseDto and declares its own
 * Id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class ComponentDto
    {
        [DataMember]
        public virtual long Id { get; set; }
        [DataMember]
        public virtual long? ParentId { get; set; }
        [DataMember]
        public virtual int ComponentSequence { get; set; }
        [DataMember]
        public virtual string Namespace { get; set; }
        [DataMember]
        public virtual string ComponentName { get; set; }
        [DataMember]
        public virtual string RulesetName { get; set; }

        /// <summary>
        /// Gives instances built in code empty lists; deserialized ones get lists only from the
        /// payload.
        /// </summary>
        public ComponentDto()
        {
            Details = new List<DetailDto>();
            ComponentAttributes = new List<ComponentAttributeDto>();
        }

        [DataMember]
        public virtual IList<DetailDto> Details { get; set; }
        [DataMember]
        public virtual IList<ComponentAttributeDto> ComponentAttributes { get; set; }
    }
}
