/*
 * Top-level COM view of a configuration: its identifiers, resource roots, input and output
 * parameter XML with their in-progress forms, and the component, BOM component and page trees as
 * arrays. Unlike the data-side Configuration, it has no IntegrationOutputs member and no
 * constructor, so every array starts null.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A setup configuration
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("441f7b72-be77-437c-9337-00d4a29d4e6c")]
    public class Configuration : IConfiguration
    {
        public long Id { get; internal set; }

        public string HeaderId { get; internal set; }

        public string ConfigurationId { get; internal set; }

        public string ResourcePathRoot { get; internal set; }

        public string ResourceLinkRoot { get; internal set; }

        public bool Partial { get; internal set; }

        public string ApplicationServerId { get; internal set; }

        public string InputParametersXml { get; internal set; }

        public string OutputParametersXml { get; internal set; }

        public string InProgressInputParametersXml { get; internal set; }

        public string InProgressOutputParametersXml { get; internal set; }

        public Component[] Components { get; internal set; }

        public BomComponent[] BomComponents { get; internal set; }

        /// <summary>
        /// Pages alone has a public setter, so any caller can replace it.
        /// </summary>
        public Page[] Pages { get; set; }
    }
}
