/*
 * Extends AttributeDto with the owning ComponentId and a list of classification strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class ComponentAttributeDto : AttributeDto
    {
        /// <summary>
        /// Deserialization skips this constructor, so Classifications can still be null on received
        /// objects.
        /// </summary>
        public ComponentAttributeDto()
        {
            Classifications = new List<string>();
        }

        [DataMember]
        public virtual long ComponentId { get; set; }
        [DataMember]
        public virtual IList<string> Classifications { get; set; }
    }
}
