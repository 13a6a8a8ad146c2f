/*
 * One integration output with a numeric Id, a template name, a string IntegrationOutputId and a
 * top-level attribute list, which stays null unless assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class IntegrationOutputDto
    {
        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public string TemplateName { get; set; }
        [DataMember]
        public string IntegrationOutputId { get; set; }
        [DataMember]
        public IList<IntegrationOutputAttributeDto> Attributes { get; set; }
    }
}
