/*
 * Wraps a V2 product configurator service client. Each public method maps integration-layer data
 * to contract types through the injected mapper, runs one call on a freshly created service proxy,
 * and maps any result back. Every call goes through one of two ExecuteServiceCall helpers. Each
 * helper creates a proxy from the factory and hands it back to the factory for disposal when the
 * call ends. Configuration starts asynchronously with BeginConfigure or BeginConfigureMany, and
 * completion arrives through the status listener, which is keyed by header and detail ids;
 * Configure makes this blocking by waiting on an event set from the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;
using Dorveren.Configurator.ServiceContract.V2;
using ConfigurationSummary = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using QueueStatus = LORVATRA.BelmeLix.Configurator.Integration.Data.QueueStatus;
using InputParameters = LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters;
using IntegrationTemplateAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationTemplateAttribute;
using MfgTemplateAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.MfgTemplateAttribute;
using PredefinedComponentAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.PredefinedComponentAttribute;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2 {
    public class ClientIntegrationService : IClientIntegrationService {
        private readonly IConfiguratorServiceFactory _configuratorServiceFactory;
        private readonly IIntegrationToContractMapper _mapper;
        /// <summary>
        /// Built once from the factory's Application Instance and Name, and passed as the
        /// application identity on most service calls. Methods that send InputParameters instead
        /// carry the application through _mapper.ToContract.
        /// </summary>
        private readonly Dorveren.Configurator.ServiceContract.V2.Application _contractApplication;
        /// <summary>
        /// Tracks in-progress configurations by HeaderId/DetailId pair. The ConfigureAsync
        /// overloads consult it to refuse a second start for the same pair, and register with it
        /// once a request has been submitted.
        /// </summary>
        private readonly IConfigurationStatusListener _configurationStatusListener;

        [Inject]
        public ClientIntegrationService(IConfiguratorServiceFactory serviceFactory, IIntegrationToContractMapper mapper, IConfigurationStatusListener configurationStatusListener) {
            _configurationStatusListener = configurationStatusListener;
            _configuratorServiceFactory = serviceFactory;
            _mapper = mapper;
            _contractApplication = new Dorveren.Configurator.ServiceContract.V2.Application {
                Instance = serviceFactory.Application.Instance,
                Name = serviceFactory.Application.Name
            };
        }

        public ConfigurationSummary Configure(InputParameters inputParameters, TimeSpan timeout) {
            // Starts unsignalled; whichever callback fires first sets it, releasing the wait
            // below.
            AutoResetEvent configCompleteEvent = new AutoResetEvent(false);

            ConfigurationSummary resultConfigurationSummary = null;
            Exception resultError = null;

            // Both callbacks only store their outcome and signal. The result is read on this
            // thread after the wait, so a success leaves resultError null and a failure leaves
            // resultConfigurationSummary null. The same timeout is given to the listener and to
            // the wait below.
            ConfigureAsync(inputParameters, configurationSummary => {
                resultConfigurationSummary = configurationSummary;
                configCompleteEvent.Set();
            }, (inputParams, exception) => {
                resultError = exception;
                configCompleteEvent.Set();
            }, timeout);

            // When the timeout passes with neither callback fired, this throws a TimeoutException
            // rather than returning null. The event is released only once a callback has fired,
            // since a late callback may still signal it.
            if (!configCompleteEvent.WaitOne(timeout))
                throw new TimeoutException("Configuration has timed out.");
            configCompleteEvent.Dispose();
            // Rethrows the exception delivered through errorCallback, whether it came from the
            // listener or from a failed service submission inside ConfigureAsync.
            if (resultError != null)
                throw resultError;

            return resultConfigurationSummary;
        }

        public void ConfigureAsync(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout) {
            if (inputParameters == null)
                throw new ArgumentNullException("inputParameters", "Input Parameters were not supplied");
            // Rejects a second start for a header/detail pair the listener is already tracking.
            // This exception is thrown directly to the caller, not routed to errorCallback.
            if (_configurationStatusListener.IsListeningTo(inputParameters.HeaderId, inputParameters.DetailId))
                throw new InvalidOperationException(String.Format("Configuration for {0}/{1} is already in progress.", inputParameters.HeaderId, inputParameters.DetailId));

            // Mapping happens before the proxy is created, so a mapping failure throws to the
            // caller instead of reaching errorCallback.
            Dorveren.Configurator.ServiceContract.V2.InputParameters contractInputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            ExecuteServiceCall(x => {
                // Listen is reached only if BeginConfigure returns without throwing, so a failed
                // submission never leaves a listener registered for this pair.
                x.BeginConfigure(contractInputParams);
                _configurationStatusListener.Listen(inputParameters, callback, errorCallback, timeout);
            }, x => {
                // Any exception from BeginConfigure or Listen is passed to errorCallback and is
                // not rethrown.
                errorCallback(inputParameters, x);
            });
        }

        public void ConfigureAsync(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests, TimeSpan timeout) {
            // Throws on the first request whose pair is already tracked, before anything is mapped
            // or sent, so no request in the batch reaches the service. An empty list passes this
            // check and is still sent to BeginConfigureMany.
            foreach (var configurationRequest in backgroundConfigurationRequests.Where(configurationRequest => _configurationStatusListener.IsListeningTo(configurationRequest.InputParameters.HeaderId,
                configurationRequest.InputParameters.DetailId)))
            {
                throw new InvalidOperationException(String.Format("Configuration for {0}/{1} is already in progress.", configurationRequest.InputParameters.HeaderId, configurationRequest.InputParameters.DetailId));
            }

            var inputParameters = backgroundConfigurationRequests.Select(x => _mapper.ToContract(_configuratorServiceFactory.Application, x.InputParameters)).ToList();

            // With no error action, failures from BeginConfigureMany or Listen propagate to the
            // caller after the proxy is disposed.
            ExecuteServiceCall(x => {
                x.BeginConfigureMany(inputParameters);
                // The listener receives the original requests, not the mapped contract list, and
                // registration happens only after the batch was accepted without an exception.
                _configurationStatusListener.Listen(backgroundConfigurationRequests, timeout);
            });
        }

        /// <summary>
        /// Registers callbacks for a configuration started elsewhere without sending anything to
        /// the service. Unlike ConfigureAsync, it does not check whether the pair is already
        /// tracked.
        /// </summary>
        public void ListenForCompletion(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout) {
            if (inputParameters == null)
                throw new ArgumentNullException("inputParameters", "Input Parameters were not supplied");
            _configurationStatusListener.Listen(inputParameters, callback, errorCallback, timeout);
        }

        public void SetMfgTemplate(string templateName, IList<MfgTemplateAttribute> attributes) {
            // Attributes are mapped before the proxy is created, so mapping errors surface without
            // opening a service call.
            IList<Dorveren.Configurator.ServiceContract.V2.MfgTemplateAttribute> contractAttributes = _mapper.ToContract(attributes);
            ExecuteServiceCall(x => x.SetMfgTemplate(_contractApplication, templateName, contractAttributes));
        }

        public void SetIntegrationTemplate(string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes) {
            IList<Dorveren.Configurator.ServiceContract.V2.IntegrationTemplateAttribute> contractAttributes = _mapper.ToContract(attributes);
            ExecuteServiceCall(x => x.SetIntegrationTemplate(_contractApplication, templateName, templateDescription, contractAttributes));
        }

        public void DeleteIntegrationTemplate(string templateName) {
            ExecuteServiceCall(x => x.DeleteIntegrationTemplate(_contractApplication, templateName));
        }

        public IList<IntegrationOutput> LoadIntegrationOutputData(string headerId, string detailId, string templateId) {
            Dorveren.Configurator.ServiceContract.V2.HeaderDetail hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
            // The mapping back to integration outputs runs after the proxy has been disposed,
            // unlike the Load methods below, which map inside the call.
            var contractOutputData = ExecuteServiceCall(x => x.LoadIntegrationOutputData(_contractApplication, hdrDtl, templateId));
            return _mapper.ToIntegration(contractOutputData);
        }

        public IList<global::LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent> LoadMfgData(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail {HeaderId = headerId, DetailId = detailId};
                var result = x.LoadMfgData(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(result);
            });
        }

        public void SetPredefinedComponentAttribute(PredefinedComponentAttribute attribute) {
            var contractAttribute = _mapper.ToContract(attribute);
            ExecuteServiceCall(x => x.SetPredefinedComponentAttribute(_contractApplication, contractAttribute));
        }

        public void DeletePredefinedComponentAttribute(string name) {
            ExecuteServiceCall(x => x.DeletePredefinedComponentAttribute(_contractApplication, name));
        }

        public IList<Component> LoadComponentData(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var result = x.LoadComponentData(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(result);
            });
        }
        
        public IList<Page> LoadUIData(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var result = x.LoadUIData(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(result);
            });
        }

        public InputParameters LoadInprogressInputParameters(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var result = x.LoadInprogressInputParameters(_contractApplication, hdrDtl);
                // A null contract result is returned as null instead of being handed to the
                // mapper.
                return result == null ? null : _mapper.ToIntegration(result);
            });
        }

        public IList<String> GetApplications() {
            // The service's list is returned directly, with no mapping.
            return ExecuteServiceCall(x => x.GetApplications(_contractApplication));
        }

        public Boolean Exists(string headerId, string detailId) {
            return ExecuteServiceCall(x => x.Exists(_contractApplication, headerId, detailId));
        }

        public ConfigurationSummary Load(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail {HeaderId = headerId, DetailId = detailId};
                var result = x.LoadConfiguration(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(result);
            });
        }

        public Configuration LoadFullConfiguration(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail {HeaderId = headerId, DetailId = detailId};
                var result = x.LoadFullConfiguration(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(result);
            });
        }

        public FileContent GetContent(String url) {
            return ExecuteServiceCall(x => {
                var content = x.GetContent(_contractApplication, url);
                return _mapper.ToIntegration(content);
            });
        }

        public FileContent[] GetDynamicContent(string headerId, string detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var content = x.GetDynamicContent(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(content);
            });
        }

        public List<ConfigurationSummary> LoadAll(string headerId) {
            return ExecuteServiceCall(x => {
                var contractConfigSummaries = x.LoadAllConfigurations(_contractApplication, headerId);
                var configurationSummaries = new List<ConfigurationSummary>();
                // Array.ForEach throws ArgumentNullException if the service returns a null array,
                // while an empty array yields an empty list. Summaries are mapped in array order,
                // so the list keeps the service's ordering.
                Array.ForEach(contractConfigSummaries, c => configurationSummaries.Add(_mapper.ToIntegration(c)));
                return configurationSummaries;
            });
        }

        public ConfigurationSummary Copy(string sourceHeaderId, string sourceDetailId, string targetHeaderId, string targetDetailId,
            Boolean deleteSource, Boolean overwriteTarget) {
            return ExecuteServiceCall(x => {
                var sourceHdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = sourceHeaderId, DetailId = sourceDetailId };
                var targetHdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = targetHeaderId, DetailId = targetDetailId };
                // deleteSource and overwriteTarget are passed through unchanged; their effect is
                // decided by the service.
                var configurationSummary = x.CopyConfiguration(_contractApplication, sourceHdrDtl, targetHdrDtl, deleteSource, overwriteTarget);
                return _mapper.ToIntegration(configurationSummary);
            });
        }

        public List<ConfigurationSummary> CopyAll(string sourceHeaderId, string targetHeaderId, Boolean deleteSource, Boolean overwriteTarget) {
            return ExecuteServiceCall(x => {
                var contractSummaries = x.CopyAllConfigurations(_contractApplication, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget);
                var configurationSummaries = new List<ConfigurationSummary>();
                // Same mapping as LoadAll: a null array from the service throws rather than
                // yielding an empty list.
                Array.ForEach(contractSummaries, c => configurationSummaries.Add(_mapper.ToIntegration(c)));
                return configurationSummaries;
            });
        }

        public void Delete(string headerId, string detailId) {
            ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                x.DeleteConfiguration(_contractApplication, hdrDtl);
            });
        }

        public void DeleteAll(string headerId) {
            ExecuteServiceCall(x => x.DeleteAllConfigurations(_contractApplication, headerId));
        }

        public String PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, String redirectUrl) {
            // Maps with the factory's Application because the InputParameters overload of
            // ToContract takes it directly, rather than using _contractApplication.
            var inputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            return ExecuteServiceCall(x => x.PrepareForInteractiveConfiguration(inputParams, pageCaption, redirectUrl));
        }

        public void SetInProgressInputParameters(InputParameters inputParameters) {
            var inputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            ExecuteServiceCall(x => {
                x.SetInProgressInputParameters(inputParams);
            });
        }

        public String GetInteractiveUrl(String headerId, String detailId, String pageCaption, String redirectUrl) {
            // Only the two ids are set. Every other InputParameters property stays at its default
            // before mapping.
            var inputParams = new InputParameters { HeaderId = headerId, DetailId = detailId };
            var contractInputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParams);
            return ExecuteServiceCall(x => x.GetInteractiveUrl(contractInputParams, pageCaption, redirectUrl));
        }

        public ConfigurationSummary FinishInteractiveConfiguration(String headerId, String detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var result = x.FinishInteractiveConfiguration(_contractApplication, hdrDtl);
                return _mapper.ToIntegration(result);
            });
        }

        public DataSet ExecuteExtension(string extensionName, string[] parameters) {
            return ExecuteServiceCall(x => {
                // The extension returns its output as an XML string, which is loaded into a new
                // DataSet. A null string makes the StringReader constructor throw
                // ArgumentNullException.
                string result = x.ExecuteExtension(_contractApplication, extensionName, parameters);
                using (StringReader sr = new StringReader(result))
                using (XmlReader xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    var ds = new DataSet();
                    // When the document carries no inline schema, ReadXml infers tables and
                    // columns from its elements.
                    ds.ReadXml(xr);
                    return ds;
                }
            });
        }

        public string Export(String headerId, String detailId) {
            return ExecuteServiceCall(x => {
                var hdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = headerId, DetailId = detailId };
                // The export string from the service is returned unmapped.
                return x.ExportConfiguration(_contractApplication, hdrDtl);
            });
        }

        public ConfigurationSummary Import(String targetHeaderId, String targetDetailId, String sourceConfigurationXml) {
            return ExecuteServiceCall(x => {
                var targetHdrDtl = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = targetHeaderId, DetailId = targetDetailId };
                var configurationSummary = x.ImportConfiguration(_contractApplication, sourceConfigurationXml, targetHdrDtl);
                return _mapper.ToIntegration(configurationSummary);
            });
        }

        public String QueueConfiguration(InputParameters inputParameters, string queueConfigurationType) {
            var inputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            return ExecuteServiceCall(x => x.QueueConfiguration(inputParams, queueConfigurationType));
        }

        public QueueStatus GetQueuedStatus(String requestId) {
            // Both the service call and the mapping run while the proxy is still open.
            return ExecuteServiceCall(x => _mapper.ToIntegration(x.GetQueuedStatus(_contractApplication, requestId)));
        }

        /// <summary>
        /// Creates a fresh proxy for each call and always returns it to the factory in finally,
        /// even when the action throws. With errorAction set, exceptions from the action are handed
        /// to it and not rethrown; without one they propagate to the caller. Only the
        /// single-request ConfigureAsync passes an errorAction.
        /// </summary>
        private void ExecuteServiceCall(Action<IProductConfigurator> action, Action<Exception> errorAction = null) {
            var service = _configuratorServiceFactory.Create();
            try {
                action.Invoke(service);
            } catch (Exception e) {
                if (errorAction != null)
                    errorAction(e);
                else
                    throw e;
            } finally {
                _configuratorServiceFactory.Dispose(service);
            }


        }

        /// <summary>
        /// This returning variant has no error hook, so exceptions from func propagate after the
        /// proxy is disposed. Any mapping done inside func completes before disposal.
        /// </summary>
        private T ExecuteServiceCall<T>(Func<IProductConfigurator, T> func) {
            var service = _configuratorServiceFactory.Create();
            try {
                return func.Invoke(service);
            } finally {
                _configuratorServiceFactory.Dispose(service);
            }
        }
    }
}
