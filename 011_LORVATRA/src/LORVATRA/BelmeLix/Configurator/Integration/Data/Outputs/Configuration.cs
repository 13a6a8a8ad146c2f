using System;
using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs
{
    /// <summary>
    /// A setup configurtation 
    /// </summary>
    [Serializable]
    public class Configuration
    {
        /// <summary>
        /// Initializes an instance of the Configuration class.
        /// </summary>
        public Configuration()
        {
            // Every collection starts empty rather than null, so callers can add items without
            // checking first.
            BomComponents = new List<BomComponent>();
            Components = new List<Component>();
            Pages = new List<Page>();
            IntegrationOutputs = new List<IntegrationOutput>();
        }

        /// <summary>
        /// Encapsulates the unique identifier of the configuration.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Reserved for future reference.
        /// </summary>
        public string HeaderId { get; internal set; }

        /// <summary>
        /// Reserved for future reference.
        /// </summary>
        public string ConfigurationId { get; internal set; }

        /// <summary>
        /// The value of the attribute pullresourcepathroot property; used in conjunction with resourcelinkroot to track the actual path to assets referenced in the report.
        /// </summary>
        public string ResourcePathRoot { get; internal set; }

        /// <summary>
        /// The value of the attribute resourcelinkroot property; used in conjunction with pullresourcpathroot to track the actual path to assets referenced in the report.
        /// </summary>
        public string ResourceLinkRoot { get; internal set; }

        /// <summary>
        /// Identifies if configuration outputs are partial or complete (based on intended use).
        /// </summary>
        public bool Partial { get; internal set; }

        /// <summary>
        /// Reserved for future reference.
        /// </summary>
        public string ApplicationServerId { get; internal set; }

        /// <summary>
        /// Input parameter XML.
        /// </summary>
        public string InputParametersXml { get; internal set; }

        /// <summary>
        /// Output parameter XML
        /// </summary>
        public string OutputParametersXml { get; internal set; }
    
        /// <summary>
        /// In-progress input parameter XML.
        /// </summary>
        public string InProgressInputParametersXml { get; internal set; }

        /// <summary>
        /// In-progress output parameter XML.
        /// </summary>
        public string InProgressOutputParametersXml { get; internal set; }

        /// <summary>
        /// Encapsulates the collection of components in the configuration.
        /// </summary>
        public IList<Component> Components { get; internal set; }

        /// <summary>
        /// Encapsulates the collection of bom components in the configuration.
        /// </summary>
        public IList<BomComponent> BomComponents { get; internal set; }

        /// <summary>
        /// Collection of pages.
        /// </summary>
        public IList<Page> Pages { get; internal set; }

        /// <summary>
        /// Collection of integration outputs.
        /// </summary>
        public IList<IntegrationOutput> IntegrationOutputs { get; internal set; }
    }
}
