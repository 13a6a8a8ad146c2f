using System;
using Dorveren.Configurator.ServiceContract.V2;

namespace LORVATRA.BelmeLix.Configurator.Integration.Web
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
            base(instanceName, applicationName, serviceUrl, serviceTimeout) { }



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
        /// Preserves inputParameters, null combination for later deletion.
        /// </summary>
        /// <param name="inputParameters">Configurator InputParameters object</param>
        /// <param name="pageCaption">Page caption</param>
        /// <param name="redirectUrl">Redirection URL</param>
        /// <returns>Interactive URL</returns>
        public string PrepareForInteractiveConfiguration(Data.InputParameters inputParameters, string pageCaption, string redirectUrl)
        {
            // Public entry point for this class. It forwards all three arguments unchanged to the
            // shared implementation in HostServicesCommon and returns that result.
            return base.PrepareForInteractiveConfiguration(inputParameters, pageCaption, redirectUrl);
        }



        /// <summary>
        /// Returns the interactive URL for an existing header and detail pair. The arguments are
        /// passed through unchanged to HostServicesCommon.
        /// </summary>
        public string GetInteractiveUrl(string headerId, string detailId, string pageCaption, string redirectUrl)
        {
            // No validation happens here. Null or empty identifiers reach the base implementation
            // exactly as given.
            return base.GetInteractiveUrl(headerId, detailId, pageCaption, redirectUrl);
        }



        /// <summary>
        /// Completes the interactive session identified by headerId and detailId, and returns the
        /// summary produced by HostServicesCommon unchanged.
        /// </summary>
        public Data.ConfigurationSummary FinishInteractiveConfiguration(string headerId, string detailId)
        {
            // This is a direct forward, so any exception raised by the base call reaches the
            // caller without being wrapped.
            return base.FinishInteractiveConfiguration(headerId, detailId);
        }
    }
}
