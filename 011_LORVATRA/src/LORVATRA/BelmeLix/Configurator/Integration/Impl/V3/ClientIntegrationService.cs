/*
 * Wraps a configurator service behind the integration interface by turning integration data into
 * contract objects with the mapper, sending them to a service proxy, and mapping replies back.
 * Every remote operation goes through ExecuteServiceCall, which gets a fresh proxy from the
 * factory and always gives it back to the factory afterwards, even when the call throws.
 * Synchronous Configure is built on ConfigureAsync: the request is sent, then a shared
 * configuration status listener holds the callbacks until the service reports completion or the
 * timeout passes. The listener is also the only guard against starting a second configuration for
 * the same header/detail pair while one is still pending.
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
using Dorveren.Configurator.ServiceContract.V3;
using ConfigurationSummary = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using QueueStatus = LORVATRA.BelmeLix.Configurator.Integration.Data.QueueStatus;
using InputParameters = LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters;
using IntegrationTemplateAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationTemplateAttribute;
using MfgTemplateAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.MfgTemplateAttribute;
using PredefinedComponentAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.PredefinedComponentAttribute;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    public class ClientIntegrationService : IClientIntegrationService
    {
        /// <summary>
        /// Source of a new proxy for each remote call and of the Application value passed to the
        /// mapper; each proxy it creates is handed back to its Dispose.
        /// </summary>
        private readonly IConfiguratorServiceFactory _configuratorServiceFactory;
        private readonly IIntegrationToContractMapper _mapper;
        /// <summary>
        /// Built once in the constructor from the factory's Application Instance and Name, then
        /// reused for every call whose contract method takes an application argument directly.
        /// </summary>
        private readonly Dorveren.Configurator.ServiceContract.V3.Application _contractApplication;
        /// <summary>
        /// Shared across calls, so its registrations decide whether a header/detail pair counts as
        /// already in progress.
        /// </summary>
        private readonly IConfigurationStatusListener _configurationStatusListener;

        /// <summary>
        /// Resolved through the container; the factory's Application is read here, so it must be
        /// available when the service is built.
        /// </summary>
        [Inject]
        public ClientIntegrationService(IConfiguratorServiceFactory serviceFactory, IIntegrationToContractMapper mapper, IConfigurationStatusListener configurationStatusListener)
        {
            _configurationStatusListener = configurationStatusListener;
            _configuratorServiceFactory = serviceFactory;
            _mapper = mapper;
            _contractApplication = new Dorveren.Configurator.ServiceContract.V3.Application { Instance = serviceFactory.Application.Instance, Name = serviceFactory.Application.Name };
        }

        /// <summary>
        /// Blocks the caller until the listener reports success or failure for this request. For
        /// example, with a 30-second timeout the listener and WaitOne both get 30 seconds, and a
        /// success callback at 12 seconds returns the summary at once.
        /// </summary>
        public ConfigurationSummary Configure(InputParameters inputParameters, TimeSpan timeout)
        {
            // Starts unsignalled; whichever callback fires first sets it and wakes the waiting
            // thread.
            var configCompleteEvent = new AutoResetEvent(false);
            ConfigurationSummary resultConfigurationSummary = null;
            Exception resultError = null;
            // Validation errors and the already-in-progress check throw here, before any wait, so
            // the caller sees them directly.
            ConfigureAsync(inputParameters,
                (configSummary) =>
                {
                    resultConfigurationSummary = configSummary;
                    configCompleteEvent.Set();
                },
                (inputParams, exception) =>
                {
                    resultError = exception;
                    configCompleteEvent.Set();
                },
                timeout);
            // If the timeout elapses before either callback fires, WaitOne returns false and a
            // TimeoutException is thrown rather than a null result returned. The event is released
            // only once a callback has fired, since a late callback may still signal it.
            if (!configCompleteEvent.WaitOne(timeout))
            {
                throw new TimeoutException("Configuration has timed out.");
            }
            configCompleteEvent.Dispose();
            // A failure delivered through the error callback is rethrown to the synchronous caller
            // instead of returning null.
            if (resultError != null)
            {
                throw resultError;
            }

            return resultConfigurationSummary;
        }

        /// <summary>
        /// Sends one configuration request and returns without waiting; the result arrives later
        /// through the callback or errorCallback registered with the listener.
        /// </summary>
        public void ConfigureAsync(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
        {
            if (inputParameters == null)
            {
                throw new ArgumentNullException("inputParameters", "Input Parameters were not supplied");
            }

            // Refuses a second request for the same HeaderId/DetailId while the listener still
            // tracks the first, so the two never share one listener entry.
            if (_configurationStatusListener.IsListeningTo(inputParameters.HeaderId, inputParameters.DetailId))
            {
                throw new InvalidOperationException(string.Format("Configuration for {0}/{1} is already in progress.", inputParameters.HeaderId, inputParameters.DetailId));
            }

            // Mapped before a proxy is opened, so a mapping failure never creates a proxy.
            var contractInputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            ExecuteServiceCall(x =>
            {
                x.BeginConfigure(contractInputParams);
                // Registered only after BeginConfigure returns; if sending throws, no listener
                // entry is left behind and the exception reaches the caller.
                _configurationStatusListener.Listen(inputParameters, callback, errorCallback, timeout);
            });
        }

        /// <summary>
        /// Batch form: checks every request up front and sends all of them in one
        /// BeginConfigureMany call, with completion tracked per request by the listener.
        /// </summary>
        public void ConfigureAsync(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests, TimeSpan timeout)
        {
            var alreadyInConfiguration = backgroundConfigurationRequests.Where(configurationRequest => _configurationStatusListener.IsListeningTo(configurationRequest.InputParameters.HeaderId, configurationRequest.InputParameters.DetailId));
            // Throws on the first request found already in progress, so nothing in the batch is
            // sent if any one of them is pending.
            foreach (var requestAlreadyInConfiguration in alreadyInConfiguration)
            {
                throw new InvalidOperationException(string.Format("Configuration for {0}/{1} is already in progress.", requestAlreadyInConfiguration.InputParameters.HeaderId, requestAlreadyInConfiguration.InputParameters.DetailId));
            }

            // ToList forces all mappings now, so a failure for any request aborts the batch before
            // the service is contacted.
            var inputParameters = backgroundConfigurationRequests.Select(x => _mapper.ToContract(_configuratorServiceFactory.Application, x.InputParameters)).ToList();
            ExecuteServiceCall(x =>
            {
                x.BeginConfigureMany(inputParameters);
                _configurationStatusListener.Listen(backgroundConfigurationRequests, timeout);
            });
        }

        /// <summary>
        /// Attaches callbacks for a header/detail pair without sending any request to the service
        /// and without the in-progress check that ConfigureAsync makes.
        /// </summary>
        public void ListenForCompletion(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
        {
            if (inputParameters == null)
            {
                throw new ArgumentNullException("inputParameters", "Input Parameters were not supplied");
            }

            _configurationStatusListener.Listen(inputParameters, callback, errorCallback, timeout);
        }

        /// <summary>
        /// Attributes are mapped before the proxy is created; the template is identified by name
        /// only.
        /// </summary>
        public void SetMfgTemplate(string templateName, IList<MfgTemplateAttribute> attributes)
        {
            var contract = _mapper.ToContract(attributes);
            ExecuteServiceCall(x => x.SetMfgTemplate(_contractApplication, templateName, contract));
        }

        public void SetIntegrationTemplate(string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes)
        {
            var contract = _mapper.ToContract(attributes);
            ExecuteServiceCall(x => x.SetIntegrationTemplate(_contractApplication, templateName, templateDescription, contract));
        }

        public void DeleteIntegrationTemplate(string templateName)
        {
            ExecuteServiceCall(x => x.DeleteIntegrationTemplate(_contractApplication, templateName));
        }

        /// <summary>
        /// Unlike the other loaders, the contract data is mapped after ExecuteServiceCall has
        /// returned and the proxy has already been released.
        /// </summary>
        public IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.IntegrationOutput> LoadIntegrationOutputData(string headerId, string detailId, string templateId)
        {
            var headerDetail = new HeaderDetail(){HeaderId = headerId, DetailId = detailId};
            var contract = ExecuteServiceCall(x => x.LoadIntegrationOutputData(_contractApplication, headerDetail, templateId));
            return _mapper.ToIntegration(contract);
        }

        /// <summary>
        /// Mapping runs inside the lambda, so the proxy stays open until the integration objects
        /// are built.
        /// </summary>
        public IList<BomComponent> LoadMfgData(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail() { HeaderId = headerId, DetailId = detailId };
                var contract = x.LoadMfgData(_contractApplication, headerDetail);                
                return _mapper.ToIntegration(contract);
            });
        }

        public void SetPredefinedComponentAttribute(PredefinedComponentAttribute attribute)
        {
            var contractAttribute = _mapper.ToContract(attribute);
            ExecuteServiceCall(x => x.SetPredefinedComponentAttribute(_contractApplication, contractAttribute));
        }

        public void DeletePredefinedComponentAttribute(string name)
        {
            ExecuteServiceCall(x => x.DeletePredefinedComponentAttribute(_contractApplication, name));
        }

        public IList<Component> LoadComponentData(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail() { HeaderId = headerId, DetailId = detailId };
                var contract = x.LoadComponentData(_contractApplication, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }

        public IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Page> LoadUIData(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail() { HeaderId = headerId, DetailId = detailId };
                var contract = x.LoadUIData(_contractApplication, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }

        /// <summary>
        /// Returns null when the service has no in-progress parameters for the pair, instead of
        /// passing null to the mapper.
        /// </summary>
        public InputParameters LoadInprogressInputParameters(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail {HeaderId = headerId, DetailId = detailId};
                var contract = x.LoadInprogressInputParameters(_contractApplication, headerDetail);
                if (contract != null)
                {
                    return _mapper.ToIntegration(contract);
                }
                return null;
            });
        }

        /// <summary>
        /// Returns the service's list unchanged, without mapping.
        /// </summary>
        public IList<string> GetApplications()
        {
            return ExecuteServiceCall(x => x.GetApplications(_contractApplication));
        }

        /// <summary>
        /// Passes the raw ids instead of a HeaderDetail, unlike most calls here.
        /// </summary>
        public bool Exists(string headerId, string detailId)
        {
            return ExecuteServiceCall(x => x.Exists(_contractApplication, headerId, detailId));
        }

        public ConfigurationSummary Load(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var contract = x.LoadConfiguration(_contractApplication, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }
      
        /// <summary>
        /// Mapped the same way as Load but from the service's full configuration rather than its
        /// summary.
        /// </summary>
        public Configuration LoadFullConfiguration(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail {HeaderId = headerId, DetailId = detailId};
                var contract = x.LoadFullConfiguration(_contractApplication, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }

        public FileContent GetContent(string url)
        {
            return ExecuteServiceCall(x =>
            {
                var contract = x.GetContent(_contractApplication, url);
                return _mapper.ToIntegration(contract);
            });
        }

        public FileContent[] GetDynamicContent(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var contract = x.GetDynamicContent(_contractApplication, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }

        /// <summary>
        /// Each contract summary is mapped one by one into a new list that keeps the service's
        /// order; an empty array gives an empty list.
        /// </summary>
        public List<ConfigurationSummary> LoadAll(string headerId)
        {
            return ExecuteServiceCall(x =>
            {
                var contract = x.LoadAllConfigurations(_contractApplication, headerId);
                var result = new List<ConfigurationSummary>();
                // Array.ForEach throws ArgumentNullException if the service returns a null array.
                Array.ForEach(contract, c => result.Add(_mapper.ToIntegration(c)));
                return result;
            });
        }

        /// <summary>
        /// deleteSource and overwriteTarget are passed to the service as given; this method applies
        /// neither of them itself.
        /// </summary>
        public ConfigurationSummary Copy(string sourceHeaderId, string sourceDetailId, string targetHeaderId, string targetDetailId, bool deleteSource, bool overwriteTarget)
        {
            return ExecuteServiceCall(x =>
            {
                var source = new HeaderDetail { HeaderId = sourceHeaderId, DetailId = sourceDetailId };
                var target = new HeaderDetail { HeaderId = targetHeaderId, DetailId = targetDetailId };
                var contract = x.CopyConfiguration(_contractApplication, source, target, deleteSource, overwriteTarget);
                return _mapper.ToIntegration(contract);
            });
        }

        /// <summary>
        /// Same per-item mapping as LoadAll, applied to every configuration copied under the target
        /// header.
        /// </summary>
        public List<ConfigurationSummary> CopyAll(string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            return ExecuteServiceCall(x =>
            {
                var contract = x.CopyAllConfigurations(_contractApplication, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget);
                var result = new List<ConfigurationSummary>();
                Array.ForEach(contract, c => result.Add(_mapper.ToIntegration(c)));
                return result;
            });
        }

        /// <summary>
        /// No result is returned; any service failure surfaces as an exception from the proxy call.
        /// </summary>
        public void Delete(string headerId, string detailId)
        {
            ExecuteServiceCall(x => x.DeleteConfiguration(_contractApplication, new HeaderDetail { HeaderId = headerId, DetailId = detailId }));
        }

        public void DeleteAll(string headerId)
        {
            ExecuteServiceCall(x => x.DeleteAllConfigurations(_contractApplication, headerId));
        }

        /// <summary>
        /// Maps the full input parameters and returns the string the service produces for them,
        /// using the given page caption and redirect URL.
        /// </summary>
        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption,
            string redirectUrl)
        {
            var contract = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            return ExecuteServiceCall(x => x.PrepareForInteractiveConfiguration(contract, pageCaption, redirectUrl));
        }

        public void SetInProgressInputParameters(InputParameters inputParameters)
        {
            var contract = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            ExecuteServiceCall(x => x.SetInProgressInputParameters(contract));
        }

        /// <summary>
        /// Only HeaderId and DetailId are set here, so every other input parameter reaches the
        /// mapper with its default value.
        /// </summary>
        public string GetInteractiveUrl(string headerId, string detailId, string pageCaption,
            string redirectUrl)
        {
            var inputParameters = new InputParameters {HeaderId = headerId, DetailId = detailId};
            var contract = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            return ExecuteServiceCall(x => x.GetInteractiveUrl(contract, pageCaption, redirectUrl));
        }

        /// <summary>
        /// The summary returned is the mapped reply from the service for that header/detail pair.
        /// </summary>
        public ConfigurationSummary FinishInteractiveConfiguration(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail { HeaderId = headerId, DetailId = detailId };
                var contract = x.FinishInteractiveConfiguration(_contractApplication, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }

        /// <summary>
        /// The service returns the extension's result as XML text, which is loaded into a new
        /// DataSet.
        /// </summary>
        public DataSet ExecuteExtension(string extensionName, string[] parameters)
        {
            return ExecuteServiceCall(x =>
            {
                var contract = x.ExecuteExtension(_contractApplication, extensionName, parameters);

                // StringReader throws ArgumentNullException if the service returns null.
                using (var stringReader = new StringReader(contract))
                using (var xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    // ReadXml uses a schema inlined in the XML if there is one and otherwise
                    // infers tables and columns from the elements. Because DTDs are prohibited and
                    // there is no resolver, a DOCTYPE makes it throw XmlException and nothing
                    // external is fetched.
                    var ds = new DataSet();
                    ds.ReadXml(xmlReader);
                    return ds;
                }
            });
        }

        /// <summary>
        /// Returns the service's XML export as a string without mapping; it can be fed back through
        /// Import.
        /// </summary>
        public string Export(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail { HeaderId = headerId, DetailId = detailId };
                return x.ExportConfiguration(_contractApplication, headerDetail);
            });
        }

        /// <summary>
        /// The XML is passed through unchanged; the target pair is where the service places the
        /// imported configuration.
        /// </summary>
        public ConfigurationSummary Import(string targetHeaderId, string targetDetailId, string sourceConfigurationXml)
        {
            return ExecuteServiceCall(x =>
            {
                var headerDetail = new HeaderDetail { HeaderId = targetHeaderId, DetailId = targetDetailId };
                var contract = x.ImportConfiguration(_contractApplication, sourceConfigurationXml, headerDetail);
                return _mapper.ToIntegration(contract);
            });
        }

        /// <summary>
        /// Returns the service's request id, which GetQueuedStatus takes to look up the queued work
        /// later.
        /// </summary>
        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType)
        {
            var contract = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            return ExecuteServiceCall(x => x.QueueConfiguration(contract, queueConfigurationType));
        }

        public QueueStatus GetQueuedStatus(string requestId)
        {
            return ExecuteServiceCall(x => _mapper.ToIntegration(x.GetQueuedStatus(_contractApplication, requestId)));
        }

        /// <summary>
        /// Opens one proxy per call; the finally block returns it to the factory even when the
        /// action throws, and the exception still reaches the caller.
        /// </summary>
        private void ExecuteServiceCall(Action<IProductConfigurator> action)
        {
            var productConfigurator = _configuratorServiceFactory.Create();
            try
            {
                action.Invoke(productConfigurator);
            }
            finally
            {
                _configuratorServiceFactory.Dispose(productConfigurator);
            }
        }

        /// <summary>
        /// Same lifetime rule as the void overload. The result is computed before the finally block
        /// runs, so mapping done inside func still has a live proxy.
        /// </summary>
        private T ExecuteServiceCall<T>(Func<IProductConfigurator, T> func)
        {
            var productConfigurator = _configuratorServiceFactory.Create();
            try
            {
                return func.Invoke(productConfigurator);
            }
            finally
            {
                _configuratorServiceFactory.Dispose(productConfigurator);
            }
        }

    }
}
