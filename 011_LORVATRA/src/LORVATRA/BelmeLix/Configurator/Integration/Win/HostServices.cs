using System;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using Dorveren.Configurator.ServiceContract.V2;



namespace LORVATRA.BelmeLix.Configurator.Integration.Win
{
    /// <summary>
    /// HostServices class contains the code required to perform the
    /// Configurator product data integration.
    /// </summary>
    public class HostServices : HostServicesCommon, IHostServices, IHostServicesCommon
    {
        /// <summary>
        /// Initializes a new instance of the HostServices class.
        /// </summary>
        /// <param name="instanceName">Server name where Configurator legacy product data lives.  For example, [server]:[port]</param>
        /// <param name="applicationName">Product data workspace name</param>
        /// <param name="serviceUrl">Connection string information for Configurator web service</param>
        public HostServices(string instanceName, string applicationName, string serviceUrl)
            : base(instanceName, applicationName, serviceUrl) { }



        /// <summary>
        /// Initializes a new instance of the HostServices class.
        /// </summary>
        /// <param name="instanceName">Server name where Configurator legacy product data lives.  For example, [server]:[port]</param>
        /// <param name="applicationName">Product data workspace name</param>
        /// <param name="serviceUrl">Connection string information for Configurator web service</param>
        /// <param name="serviceTimeout">Web service timeout in seconds</param>
        public HostServices(string instanceName, string applicationName, string serviceUrl, TimeSpan serviceTimeout) : 
            base(instanceName, applicationName, serviceUrl, serviceTimeout, null, null ) { }



        /// <summary>
        /// Initializes a new instance of the HostServices class.
        /// </summary>
        /// <param name="instanceName">Server name where Configurator legacy product data lives.  For example, [server]:[port]</param>
        /// <param name="applicationName">Product data workspace name</param>
        /// <param name="serviceUrl">Connection string information for Configurator web service</param>
        /// <param name="serviceTimeout">Web service timeout in seconds</param>
        /// <param name="apiKey">Configurator API key.  Used to validate the requestor of Configurator application level service as an authorized user.</param>
        public HostServices(string instanceName, string applicationName, string serviceUrl, string apiKey, TimeSpan serviceTimeout) :
            base(instanceName, applicationName, serviceUrl, serviceTimeout, apiKey, null) { }



        /// <summary>
        /// Initializes a new instance of the HostServices class.
        /// </summary>
        /// <param name="instanceName">Server name where Configurator legacy product data lives.  For example, [server]:[port]</param>
        /// <param name="applicationName">Product data workspace name</param>
        /// <param name="serviceUrl">Connection string information for Configurator web service</param>
        /// <param name="apiKey">Configurator API key.  Used to validate the requestor of Configurator application level service as an authorized user.</param>
        public HostServices(string instanceName, string applicationName, string serviceUrl, string apiKey) :
            base(instanceName, applicationName, serviceUrl, apiKey) { }



        /// <summary>
        /// Initializes a new instance of the HostServices class.
        /// </summary>
        /// <param name="instanceName">Server name where Configurator legacy product data lives.  For example, [server]:[port]</param>
        /// <param name="applicationName">Product data workspace name</param>
        /// <param name="serviceUrl">Connection string information for Configurator web service</param>
        /// <param name="certificate">Information required to validate the requestor of Configurator application level service as an authorized user.</param>
        public HostServices(string instanceName, string applicationName, string serviceUrl, CertificateInfo certificate) :
            base(instanceName, applicationName, serviceUrl, certificate) { }



        /// <summary>
        /// Desktop counterpart of the web prepare, URL and finish calls: a single call that returns
        /// the summary. It forwards the input parameters and caption unchanged to
        /// HostServicesCommon.
        /// </summary>
        public Data.ConfigurationSummary RunInteractive(Data.InputParameters inputParameters, string pageCaption)
        {
            // No checks are made before forwarding. A null inputParameters or pageCaption reaches
            // the base implementation as given.
            return base.RunInteractive(inputParameters, pageCaption);
        }
    }
}
