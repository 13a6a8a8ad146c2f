/*
 * Data contract for a complete stored configuration. It holds identifiers, resource path and link
 * roots, and the input and output parameters as XML strings with separate in-progress copies. It
 * also holds lists of components, BOM components, pages and integration outputs. The class is
 * marked both Serializable and DataContract, and all of its properties are virtual.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [Serializable]
    [DataContract]
    public class ConfigurationDto : BaseDto
    {
        /// <summary>
        /// The constructor starts all four lists empty. DataContractSerializer does not run
        /// constructors, however, so after deserialization any list missing from the message is
        /// null.
        /// </summary>
        public ConfigurationDto()
        {
            BomComponents = new List<BomComponentDto>();
            Components = new List<ComponentDto>();
            Pages = new List<PageDto>();
            IntegrationOutputs = new List<IntegrationOutputDto>();
        }
        

        /// <summary>
        /// Overrides BaseDto.Id, so both read the same value; it is still sent under both data
        /// contracts, as before.
        /// </summary>
        [DataMember]
        public override long Id { get; set; }

        [DataMember]
        public virtual string HeaderId { get; set; }

        [DataMember]
        public virtual string ConfigurationId { get; set; }

        [DataMember]
        public virtual string ResourcePathRoot { get; set; }

        [DataMember]
        public virtual string ResourceLinkRoot { get; set; }
        
        [DataMember]
        public virtual bool Partial { get; set; }

        [DataMember]
        public virtual string ApplicationServerId { get; set; }

        [DataMember]
        public virtual string InputParametersXml { get; set; }

        [DataMember]
        public virtual string OutputParametersXml { get; set; }

        [DataMember]
        public virtual string InProgressInputParametersXml { get; set; }

        [DataMember]
        public virtual string InProgressOutputParametersXml { get; set; }

        [DataMember]
        public virtual IList<ComponentDto> Components { get; set; }

        [DataMember]
        public virtual IList<BomComponentDto> BomComponents { get; set; }

        [DataMember]
        public virtual IList<PageDto> Pages { get; set; }

        [DataMember]
        public virtual IList<IntegrationOutputDto> IntegrationOutputs { get; set; }
    }
}
