using System;
using System.Collections.Generic;
using System.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.BelmeLix.Configurator.Integration.Impl;
using LORVATRA.BelmeLix.Configurator.Integration.Impl.Common;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;

namespace LORVATRA.BelmeLix.Configurator.Integration
{
    /// <summary>
    /// Common base for host-facing entry points. The public operations mostly hand off directly to
    /// the client integration service resolved from the container.
    /// </summary>
    public abstract class HostServicesCommon : IHostServicesCommon
    {
        private readonly IClientIntegrationService _service;
        private readonly IInteractiveConfigFormLauncher _configFormLauncher;
        /// <summary>
        /// Both timeouts default to five minutes. ConfigurationTimeout can be changed after
        /// construction, but ServiceTimeout is registered in the container once and later changes
        /// are not seen.
        /// </summary>
        private static readonly TimeSpan DefaultConfigurationTimeout = new TimeSpan(0, 5, 0);
        private static readonly TimeSpan DefaultServiceTimeout = new TimeSpan(0, 5, 0);
        public TimeSpan ServiceTimeout { get; private set; }
        public TimeSpan ConfigurationTimeout { get; set; }

        protected HostServicesCommon(string instanceName, string applicationName, string serviceUrl)
            : this(instanceName, applicationName, serviceUrl, DefaultServiceTimeout, null, null)
        {
        }

        protected HostServicesCommon(string instanceName, string applicationName, string serviceUrl, TimeSpan serviceTimeout)
            : this(instanceName, applicationName, serviceUrl, serviceTimeout, null, null)
        {
        }

        protected HostServicesCommon(string instanceName, string applicationName, string serviceUrl, string apiKey)
            : this(instanceName, applicationName, serviceUrl, DefaultServiceTimeout, apiKey, null)
        {
        }

        protected HostServicesCommon(string instanceName, string applicationName, string serviceUrl, CertificateInfo certificate)
            : this(instanceName, applicationName, serviceUrl, DefaultServiceTimeout, null, certificate)
        {
        }

        /// <summary>
        /// Checks that instance, application and URL are non-empty and that the URL parses as an
        /// absolute Uri. Any parse failure is reported as an ArgumentException.
        /// </summary>
        private static void ValidateArguments(string instanceName, string applicationName, string serviceUrl, string apiKey, CertificateInfo certificate)
        {
            if (string.IsNullOrEmpty(instanceName))
            {
                throw new ArgumentException("Instance name is not a valid value");
            }

            if (string.IsNullOrEmpty(applicationName))
            {
                throw new ArgumentException("Application name is not a valid value");
            }

            if (string.IsNullOrEmpty(serviceUrl))
            {
                throw new ArgumentException("Service URL is not a valid value");
            }

            Uri url;

            try
            {
                url = new Uri(serviceUrl);
            }
            catch (Exception)
            {
                throw new ArgumentException("Service url is not a valid URI");
            }

            // A URL containing "/v3/" needs either an API key or a client certificate. The check
            // is a plain case-sensitive substring test, so "/V3/" does not trigger it.
            if (string.IsNullOrEmpty(apiKey) && certificate == null && serviceUrl.Contains("/v3/"))
            {
                throw new ArgumentException("Use of an Api Key or client certificate is required for use against the v3 service.");
            }
        }

        /// <summary>
        /// Validation runs before anything else, so bad arguments throw before any container is
        /// built.
        /// </summary>
        protected HostServicesCommon(string instanceName, string applicationName, string serviceUrl, TimeSpan serviceTimeout, string apiKey, CertificateInfo certificate)
        {
            ValidateArguments(instanceName, applicationName, serviceUrl, apiKey, certificate);
            ConfigurationTimeout = DefaultConfigurationTimeout;
            ServiceTimeout = serviceTimeout;

            Application app = new Application(instanceName, applicationName, serviceUrl, apiKey, certificate);
            // The container depends on the service URL, and the timeout and Application have to be
            // registered before Resolve so they can be injected into the service and the launcher.
            IoCContainer container = IntegrationDependencyBuilder.GetContainer(serviceUrl);
            // The timeout is registered by type alone (TimeSpan), so it is the only TimeSpan this
            // container can supply.
            container.RegisterInstance<TimeSpan>(ServiceTimeout);
            container.RegisterInstance<Application>(app);

            _service = container.Resolve<IClientIntegrationService>();
            _configFormLauncher = container.Resolve<IInteractiveConfigFormLauncher>();
        }

        //Added for test access
        internal HostServicesCommon(IClientIntegrationService service, IInteractiveConfigFormLauncher configFormLauncher)
        {
            // Skips validation and the container and uses the supplied objects as they are.
            _service = service;
            _configFormLauncher = configFormLauncher;
        }

        /// <summary>
        /// Executes a background configuration using the specified input parameters (synchronous).
        /// </summary>
        /// This method is useful when you want to run a configuration in the background (no GUI).
        /// This method applies only for applications using .NET
        /// <param name="inputParameters">The input parameters.</param>
        /// <returns>The configuration summary.</returns>
        public ConfigurationSummary RunBackground(InputParameters inputParameters)
        {
            // Blocks the calling thread until the service returns or ConfigurationTimeout runs
            // out.
            return _service.Configure(inputParameters, ConfigurationTimeout);
        }

        /// <summary>
        /// Executes a background configuration using the specified input parameters (asynchronous).
        /// </summary>
        /// <remarks>
        /// This method is useful when you want to run a configuration in the background (no GUI).
        /// </remarks>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="callback">The callback that will be invoked when the configuration has run successfully.</param>
        /// <param name="errorCallback">The callback that will be invoked if the configuration fails.</param>
        public void RunBackground(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback)
        {
            // Returns at once. Success and failure are reported only through the callbacks, which
            // may run on a different thread from the caller.
            _service.ConfigureAsync(inputParameters, callback, errorCallback, ConfigurationTimeout);
        }

        /// <summary>
        /// Executes a background configuration on multiple parts using the specified requests. (asynchronous)
        /// The service will run each configuration on its own thread.
        /// </summary>
        /// <remarks>
        /// This method is useful when you want to run configurations in the background (no GUI).
        /// </remarks>
        /// <param name="backgroundConfigurationRequests">The background configuration requests.</param>
        public void RunBackground(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests)
        {
            _service.ConfigureAsync(backgroundConfigurationRequests, ConfigurationTimeout);
        }

        /// <summary>
        /// Listens for completed request for the specified input parameters (asynchronous).
        /// </summary>
        /// Using IIS 7.0 means that the underlying application (the caller) might go down after x minutes (by default after 20 minutes if the
        /// application is idle) even if a request from your application to the Configurator Service is still running. When the server is 
        /// running again, the application will call the configurator service again and start to listen for a completed configuration. 
        /// If there are completed configurations, the callback will be invoked.
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="callback">The callback that will be invoked when a completed configuration is available.</param>
        /// <param name="errorCallback">The callback that will be invoked if the listener fails.</param>
        public void ListenForCompletion(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback)
        {
            _service.ListenForCompletion(inputParameters, callback, errorCallback, ConfigurationTimeout);
        }

        /// <summary>
        /// Executes an interactive Internet configuration using the specified input parameters and a page caption.
        /// </summary>
        /// <remarks>
        /// This method is useful when you want to run a configuration in a windows forms window (internet GUI).
        /// </remarks>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <returns>The configuration summary.</returns>
        protected ConfigurationSummary RunInteractive(InputParameters inputParameters, string pageCaption)
        {
            // The redirect URL comes from the launcher so the form can notice when the
            // configuration page reaches it and close itself.
            string url = _service.PrepareForInteractiveConfiguration(inputParameters, pageCaption, _configFormLauncher.CloseFormRedirectUrl);
            // Shows a modal window and blocks until the window is closed; the result is only
            // fetched after that.
            _configFormLauncher.LaunchModal(url, pageCaption);

            // The result is looked up again by the header and detail ids, so those ids must be the
            // ones the interactive session committed under.
            return FinishInteractiveConfiguration(inputParameters.HeaderId, inputParameters.DetailId);
        }

        /// <summary>
        /// Completes an interactive configuration. The specified header id and detail id must match the input parameters of the internet configuration url also committed.
        /// </summary>
        /// This method is called after an interactive (internet) configuration is committed. 
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        /// <returns>The configuration summary.</returns>
        protected ConfigurationSummary FinishInteractiveConfiguration(string headerId, string detailId)
        {
            return _service.FinishInteractiveConfiguration(headerId, detailId);
        }

        public ConfigurationSummary RunPostProcess(InputParameters inputParameters)
        {
            // Changes Mode on the caller's object, and the change stays after the call returns;
            // the same applies to the other post-process methods.
            inputParameters.Mode = ConfigurationMode.PostConfigurationRuleset;
            return _service.Configure(inputParameters, ConfigurationTimeout);
        }

        public void RunPostProcess(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback)
        {
            inputParameters.Mode = ConfigurationMode.PostConfigurationRuleset;
            _service.ConfigureAsync(inputParameters, callback, errorCallback, ConfigurationTimeout);
        }

        /// <summary>
        /// Prepares an interactive (internet) configuration FOR the specified input parameters, page caption and redirect url.
        /// Use javascript to open a window to the result URL. This is an equivalent to calling the GetInteractiveUrl() method directly.
        /// </summary>
        /// <remarks>
        /// The redirect url is helpful when you want to know when the configuration is committed. A client side scripts listens to the configuration
        /// performed and will redirect to the url specified using mod1 and mod2 variables. [MOD1] and [MOD2] are special and will be replaced 
        /// with appropriate values from the configurator.
        /// </remarks>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <param name="redirectUrl">The redirect url after the configuration is committed/performed.</param>
        /// <returns></returns>
        protected string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl)
        {
            return _service.PrepareForInteractiveConfiguration(inputParameters, pageCaption, redirectUrl);
        }

        public void SetInProgressInputParameters(InputParameters inputParameters)
        {
            _service.SetInProgressInputParameters(inputParameters);
        }

        /// <summary>
        /// Get an internet configuration URL for the given header and detail ids. Use javascript to open an appropriate browser window,
        /// because this method does no preparation work for an internet configuration. E.g. this method works in situations involving reconfigurations.
        /// </summary>
        /// <remarks>
        /// The redirect url is helpful when you want to know when the configuration is committed. A client side scripts listens to the configuration
        /// performed and will redirect to the url specified using mod1 and mod2 variables. [MOD1] and [MOD2] are special and will be replaced 
        /// with appropriate values from the configurator.
        /// </remarks>
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <param name="redirectUrl">The redirect url after the configuration is committed/performed.</param>
        /// <returns></returns>
        protected string GetInteractiveUrl(string headerId, string detailId, string pageCaption, string redirectUrl)
        {
            return _service.GetInteractiveUrl(headerId, detailId, pageCaption, redirectUrl);
        }

        /// <summary>
        /// Copies all summaries from the given source header id to the target header id.
        /// </summary>
        /// <param name="sourceHeaderId">The source header id.</param>
        /// <param name="targetHeaderId">The target header id.</param>
        /// <param name="deleteSource">if set to <c>true</c>, the summary will be deleted after copy.</param>
        /// <param name="overwriteTarget">if set to <c>true</c>, the target header's summaries will be overwritten.</param>
        /// <returns>Summaries copied. If no summaries are copied, the list will have a length of zero.</returns>
        public List<ConfigurationSummary> Copy(string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            // Copies every summary under the source header, not just one.
            return _service.CopyAll(sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget);
        }

        /// <summary>
        /// Copies a single summary with the given source header id, source detail id, target header id and target detail id.
        /// </summary>
        /// <param name="sourceHeaderId">The source header id.</param>
        /// <param name="sourceDetailId">The source detail id.</param>
        /// <param name="targetHeaderId">The target header id.</param>
        /// <param name="targetDetailId">The target detail id.</param>
        /// <param name="deleteSource">if set to <c>true</c>, the summary will be deleted after copy.</param>
        /// <param name="overwriteTarget">if set to <c>true</c>, the target header's summaries will be overwritten.</param>
        /// <returns>A configuration summary, if the copy was successful. Null otherwise.</returns>
        public ConfigurationSummary Copy(string sourceHeaderId, string sourceDetailId, string targetHeaderId, string targetDetailId, bool deleteSource, bool overwriteTarget)
        {
            return _service.Copy(sourceHeaderId, sourceDetailId, targetHeaderId, targetDetailId, deleteSource, overwriteTarget);
        }

        /// <summary>
        /// Deletes all summaries under the given header id.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        public void Delete(string headerId)
        {
            // Removes every summary under the header.
            _service.DeleteAll(headerId);
        }

        /// <summary>
        /// Deletes a single summary with the given header id and detail id.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        public void Delete(string headerId, string detailId)
        {
            _service.Delete(headerId, detailId);
        }

        /// <summary>
        /// Imports a configuration summary using the given header id and detail id.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        /// <param name="configXml">The configuration xml.</param>
        /// <returns>A configuration summary that is imported.</returns>
        public ConfigurationSummary Import(string headerId, string detailId, string configXml)
        {
            return _service.Import(headerId, detailId, configXml);
        }

        /// <summary>
        /// Exports a configuration summary with the given header id and detail id.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        /// <returns>A string of the exported configuration summary for the given headerId/detail id.</returns>
        public string Export(string headerId, string detailId)
        {
            return _service.Export(headerId, detailId);
        }

        /// <summary>
        /// Loads a single configuration summary with the given header id and detail id.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        /// <returns>The loaded configuration summary for the given header id and detail id.</returns>
        public ConfigurationSummary Load(string headerId, string detailId)
        {
            return _service.Load(headerId, detailId);
        }

        /// <summary>
        /// Loads all configuration summaries for the given header id.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <returns>A list of configuration summaries for the given header id.</returns>
        public List<ConfigurationSummary> Load(string headerId)
        {
            return _service.LoadAll(headerId);
        }

        /// <summary>
        /// Loads the full configuration for the given header id and detail id.
        /// </summary>
        /// <param name="headerId">The configuration header id.</param>
        /// <param name="detailId">The configuration detail id.</param>
        /// <returns>The full configuration.</returns>
        public Configuration LoadFullConfiguration(string headerId, string detailId)
        {
            return _service.LoadFullConfiguration(headerId, detailId);
        }

        /// <summary>
        /// Returns a file content given the url from ConfigurationSummary.Content.PrintDrawing or ConfigurationSummary.Content.Rendering.
        /// </summary>
        /// <param name="url">The url to the file.</param>
        /// <returns>The file content from ConfigurationSummary.Content.PrintDrawing or ConfigurationSummary.Content.Rendering url.</returns>
        public FileContent GetContent(string url)
        {
            return _service.GetContent(url);
        }

        /// <summary>
        /// Gets the dynamic data associated with (external) URL descriptors.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <param name="detailId">The detail id.</param>
        /// <returns></returns>
        public FileContent[] GetDynamicContent(string headerId, string detailId)
        {
            return _service.GetDynamicContent(headerId, detailId);
        }

        public DataSet ExecuteExtension(string extensionName, string[] parameters)
        {
            return _service.ExecuteExtension(extensionName, parameters);
        }

        /// <summary>
        /// Returns the service's request id, which is what GetQueuedStatus takes later.
        /// </summary>
        public string QueueBackground(InputParameters inputParameters, string queueConfigurationType)
        {
            return _service.QueueConfiguration(inputParameters, queueConfigurationType);
        }

        public string QueuePostProcess(InputParameters inputParameters, string queueConfigurationType)
        {
            inputParameters.Mode = ConfigurationMode.PostConfigurationRuleset;
            return _service.QueueConfiguration(inputParameters, queueConfigurationType);
        }

        public QueueStatus GetQueuedStatus(string requestId)
        {
            return _service.GetQueuedStatus(requestId);
        }

        public void SetMfgTemplate(string templateName, IList<MfgTemplateAttribute> attributes)
        {
            _service.SetMfgTemplate(templateName, attributes);
        }

        public void SetIntegrationTemplate(string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes)
        {
            _service.SetIntegrationTemplate(templateName, templateDescription, attributes);
        }

        /// <summary>
        /// A null templateId is passed through to the service unchanged.
        /// </summary>
        public IList<IntegrationOutput> LoadIntegrationOutputData(string headerId, string detailId, string templateId = null)
        {
            return _service.LoadIntegrationOutputData(headerId, detailId, templateId);
        }

        public IList<BomComponent> LoadMfgData(string headerId, string detailId)
        {
            return _service.LoadMfgData(headerId, detailId);
        }

        public IList<Component> LoadComponentData(string headerId, string detailId)
        {
            return _service.LoadComponentData(headerId, detailId);
        }

        public IList<Page> LoadUIData(string headerId, string detailId)
        {
            return _service.LoadUIData(headerId, detailId);
        }

        public void DeleteIntegrationTemplate(string templateName)
        {
            _service.DeleteIntegrationTemplate(templateName);
        }

        [Obsolete]
        public void DeletePredefinedComponentAttribute(string attributeName)
        {
            _service.DeletePredefinedComponentAttribute(attributeName);
        }

        [Obsolete]
        public void SetPredefinedComponentAttribute(string name, string description, bool persistToOutput, DataType dataType)
        {
            var attribute = new PredefinedComponentAttribute
            {
                Name = name,
                DataType =  dataType,
                PersistToOutput = persistToOutput,
                Description = description
            };

            _service.SetPredefinedComponentAttribute(attribute);
        }

        public InputParameters LoadInprogressInputParameters(string headerId, string detailId)
        {
            return _service.LoadInprogressInputParameters(headerId, detailId);
        }

        public IList<string> GetApplications()
        {
            return _service.GetApplications();
        }

        public bool Exists(string headerId, string detailId)
        {
            return _service.Exists(headerId, detailId);
        }
    }
}
