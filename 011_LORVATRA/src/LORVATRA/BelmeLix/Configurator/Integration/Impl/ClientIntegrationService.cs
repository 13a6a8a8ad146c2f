/*
 * Maps integration-layer requests to the configurator service contract, calls the service, and
 * maps the replies back. Each synchronous call goes through ExecuteServiceCall. That method gets a
 * new proxy from the factory, runs one lambda against it, and hands the proxy back for disposal
 * even when the call throws. Configuration is asynchronous: ConfigureAsync starts the remote
 * configure and registers callbacks with the status listener, which later reports either
 * completion or an error. Configure wraps this in a blocking wait. Many members only throw
 * NotImplementedException and direct the caller to a later service version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;
using LORVATRA.Configurator.ServiceContract;
using Application = LORVATRA.Configurator.ServiceContract.Application;
using InputParameters = LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters;
using ConfigurationSummary = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using QueueStatus = LORVATRA.BelmeLix.Configurator.Integration.Data.QueueStatus;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    /// <summary>
    /// Client integration service
    /// </summary>
    public class ClientIntegrationService : IClientIntegrationService
    {
        /// <summary>
        /// Supplies a new proxy for every call, takes it back for disposal, and provides the
        /// integration Application that the mapper uses.
        /// </summary>
        private readonly IConfiguratorServiceFactory _configuratorServiceFactory;
        private readonly IIntegrationToContractMapper _mapper;
        /// <summary>
        /// Holds copies of the factory Application's Instance and Name, built once and sent as the
        /// caller identity on Load, Copy, Delete and the other keyed calls.
        /// </summary>
        private readonly Application _contractApplication;
        /// <summary>
        /// Consulted to refuse a second start for a header/detail pair it is already watching, and
        /// given the completion and error callbacks for each started configuration.
        /// </summary>
        private readonly IConfigurationStatusListener _configurationStatusListener;


        [Inject]
        public ClientIntegrationService(IConfiguratorServiceFactory serviceFactory, IIntegrationToContractMapper mapper,
                                        IConfigurationStatusListener configurationStatusListener)
        {
            _configurationStatusListener = configurationStatusListener;
            _configuratorServiceFactory = serviceFactory;
            _mapper = mapper;
            // Only the two strings are copied here, so later changes to the factory's Application
            // do not reach the calls that use this object.
            _contractApplication = new Application
                                       {
                    Instance = serviceFactory.Application.Instance, Name = serviceFactory.Application.Name
                                       };
        }

        /// <summary>
        /// Configure one Configuration item with the given inputparameters
        /// </summary>
        /// <param name="inputParameters"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public ConfigurationSummary Configure(InputParameters inputParameters, TimeSpan timeout)
        {
            // Configure turns the callback-based ConfigureAsync into a blocking call. Whichever
            // callback runs first signals this event, which starts unsignalled. The calling thread
            // then returns the summary or rethrows the error. The same timeout is passed both to
            // the listener and to WaitOne.
            var configCompleteEvent = new AutoResetEvent(false);

            // Hold the output or error received by the callbacks
            ConfigurationSummary resultConfigurationSummary = null; // result of configuration
            Exception resultError = null; // result of payload

            // Define the callback methods
            Action<ConfigurationSummary> callback =
                    delegate(ConfigurationSummary configSummary)
                        {
                            // The summary is stored before Set, so it is already in place when the
                            // waiting thread wakes.
                            resultConfigurationSummary = configSummary;
                            configCompleteEvent.Set();
                        };

            Action<InputParameters, Exception> errorCallback =
                    delegate(InputParameters inputParams, Exception exception)
                        {
                            // The input parameters handed back to the error callback are ignored,
                            // and only the exception is kept for rethrowing on the caller's
                            // thread.
                            resultError = exception;
                            configCompleteEvent.Set();
                        };

            // Do the Asynchronous invocation
            ConfigureAsync(inputParameters, callback, errorCallback, timeout);

            // wait for the callback event (triggered in WCF thread) up to the given timeout; the
            // event is released only once a callback has fired, since a late one may still signal it
            if (!configCompleteEvent.WaitOne(timeout))
                throw new TimeoutException("Configuration has timed out.");
            configCompleteEvent.Dispose();

            // give out error
            if (resultError != null)
                throw resultError;

            // return the result
            return resultConfigurationSummary;
        }
        
        /// <summary>
        /// Starts a configuration and returns without waiting for it, and the outcome arrives only
        /// through callback or errorCallback. A null input throws ArgumentNullException. A
        /// HeaderId/DetailId pair that the listener is still watching throws
        /// InvalidOperationException before anything is sent.
        /// </summary>
        public void ConfigureAsync(InputParameters inputParameters, Action<ConfigurationSummary> callback,
                                   Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
        {
            if (inputParameters == null)
            {
                throw new ArgumentNullException("inputParameters", "Input Parameters were not supplied");
            }
            if (_configurationStatusListener.IsListeningTo(inputParameters.HeaderId, inputParameters.DetailId))
            {
                throw new InvalidOperationException(String.Format("Configuration for {0}/{1} is already in progress.",
                                                                  inputParameters.HeaderId,
                                                                  inputParameters.DetailId));
            }

            // The contract input takes its application from the factory's integration Application
            // rather than from _contractApplication.
            var contractInputParams = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);

            // BeginConfigure and Listen run within one proxy's lifetime, and the proxy is disposed
            // as soon as the lambda returns, so the result comes back through the listener and not
            // through this proxy. If BeginConfigure throws, Listen is never reached and the
            // exception propagates after disposal.
            ExecuteServiceCall(x =>
            {
                x.BeginConfigure(contractInputParams);
                _configurationStatusListener.Listen(inputParameters, callback, errorCallback, timeout);
            });
        }

        /// <summary>
        /// Starts the requests in list order with a shared timeout. If one of them throws, for
        /// example because its input is null or it is already in progress, the remaining ones are
        /// not started, while those already started keep running.
        /// </summary>
        public void ConfigureAsync(IList<BackgroundConfigurationRequest> backgroundConfigurationRequest,
            TimeSpan timeout)
        {
            foreach (var c in backgroundConfigurationRequest)
            {
                ConfigureAsync(c.InputParameters, c.Callback, c.ErrorCallback, timeout);
            }
        }

        /// <summary>
        /// Registers callbacks without starting a configuration, and unlike ConfigureAsync it does
        /// not check IsListeningTo first.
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
        /// This member, like the other members below that only throw NotImplementedException, is
        /// not supported by this client, and the message names the service version to use instead.
        /// </summary>
        public void SetMfgTemplate(string templateName, IList<MfgTemplateAttribute> attributes)
        {
            throw new NotImplementedException("Updating mfg templates from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public void SetIntegrationTemplate(string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes)
        {
            throw new NotImplementedException("Inserting/Updating integration templates from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public void DeleteIntegrationTemplate(string templateName)
        {
            throw new NotImplementedException("Deleting integration templates from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public IList<IntegrationOutput> LoadIntegrationOutputData(string headerId, string detailId, string templateId)
        {
            throw new NotImplementedException("Loading integration templates from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public IList<BomComponent> LoadMfgData(string headerId, string detailId)
        {
            throw new NotImplementedException("Loading MfgData from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public void DeletePredefinedComponentAttribute(string name)
        {
            throw new NotImplementedException("Deleting predefined component attributes from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public void SetPredefinedComponentAttribute(PredefinedComponentAttribute attribute)
        {
            throw new NotImplementedException("Adding predefined component attributes from this version (v1) of the service is not supported. Please use V2 or higher");
        }
        
        public IList<Component> LoadComponentData(string headerId, string detailId)
        {
            throw new NotImplementedException("Loading Component Data from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public IList<Page> LoadUIData(string headerId, string detailId)
        {
            throw new NotImplementedException("Loading UI Data from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public InputParameters LoadInprogressInputParameters(string headerId, string detailId)
        {
            throw new NotImplementedException("Loading UI Data from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public IList<string> GetApplications()
        {
            throw new NotImplementedException("GetApplications from this version (v1) of the service is not supported. Please use V3 or higher");
        }

        public bool Exists(string headerId, string detailId)
        {
            throw new NotImplementedException("GetApplications from this version (v1) of the service is not supported. Please use V3 or higher");
        }

        /// <summary>
        /// Wraps the two ids in a HeaderDetail unchanged and maps the returned contract summary
        /// while the proxy is still open.
        /// </summary>
        public ConfigurationSummary Load(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var result =
                    x.Load(_contractApplication, new HeaderDetail {HeaderId = headerId, DetailId = detailId});
                return _mapper.ToIntegration(result);
            });
        }

        public Configuration LoadFullConfiguration(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var result = x.LoadFullConfiguration(_contractApplication, new HeaderDetail { HeaderId = headerId, DetailId = detailId });
                return _mapper.ToIntegration(result);
            });                                      
        }

        public FileContent GetContent(string url)
        {
            return ExecuteServiceCall(x =>
            {
                var result = x.GetContent(_contractApplication, url);
                return _mapper.ToIntegration(result);
            });
        }

        public FileContent[] GetDynamicContent(string headerId, string detailId)
        {
            return ExecuteServiceCall(x =>
            {
                var result = x.GetDynamicContent(_contractApplication, new HeaderDetail{HeaderId = headerId, DetailId = detailId});
                return _mapper.ToIntegration(result);
            });
        }

        /// <summary>
        /// Array.ForEach throws ArgumentNullException if the service returns a null array. An empty
        /// array yields an empty list.
        /// </summary>
        public List<ConfigurationSummary> LoadAll(string headerId)
        {
            return ExecuteServiceCall(x =>
            {
                var result = x.LoadAll(_contractApplication, headerId);
                List<ConfigurationSummary> resultList = new List<ConfigurationSummary>();
                Array.ForEach(result, c => resultList.Add(_mapper.ToIntegration(c)));
                return resultList;
            });
        }


        /// <summary>
        /// Source and target are sent as separate HeaderDetail pairs, and deleteSource and
        /// overwriteTarget are forwarded untouched, so their effect is decided by the service.
        /// </summary>
        public ConfigurationSummary Copy(string sourceHeaderId, string sourceDetailId, string targetHeaderId,
                                         string targetDetailId, bool deleteSource, bool overwriteTarget)
        {
            return ExecuteServiceCall(x =>
            {
                var result = x.Copy(_contractApplication,
                           new HeaderDetail {HeaderId = sourceHeaderId, DetailId = sourceDetailId},
                           new HeaderDetail {HeaderId = targetHeaderId, DetailId = targetDetailId},
                           deleteSource, overwriteTarget);
                return _mapper.ToIntegration(result);
            });
        }

        /// <summary>
        /// Maps the returned array element by element in the same way as LoadAll.
        /// </summary>
        public List<ConfigurationSummary> CopyAll(string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            return ExecuteServiceCall(x =>
            {
                var result = x.CopyAll(_contractApplication, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget);
                List<ConfigurationSummary> resultList = new List<ConfigurationSummary>();
                Array.ForEach(result, c => resultList.Add(_mapper.ToIntegration(c)));
                return resultList;
            });

        }


        /// <summary>
        /// Uses the Action overload because the contract call returns nothing to map.
        /// </summary>
        public void Delete(string headerId, string detailId)
        {
            ExecuteServiceCall(x => x.Delete(_contractApplication, new HeaderDetail
                                                                       {
                                                                               HeaderId = headerId, DetailId = detailId
                                                                       }));
        }

        public void DeleteAll(string headerId)
        {
            ExecuteServiceCall(x => x.DeleteAll(_contractApplication, headerId));
        }

        /// <summary>
        /// The input is mapped before a proxy is created, so a mapping failure never opens a
        /// connection. The returned string comes straight from the service.
        /// </summary>
        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption,
                   string redirectUrl)
        {
            var contract = _mapper.ToContract(_configuratorServiceFactory.Application, inputParameters);
            return ExecuteServiceCall(x => x.PrepareForInteractiveConfiguration(contract, pageCaption, redirectUrl));
        }

        public void SetInProgressInputParameters(InputParameters inputParameters)
        {
            throw new NotImplementedException("Setting in-progess input parameters from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public string GetInteractiveUrl(string headerId, string detailId, string pageCaption, string redirectUrl)
        {
            throw new NotImplementedException("Getting interactive URL from this version (v1) of the service is not supported. Please use V2 or higher");
        }

        public ConfigurationSummary FinishInteractiveConfiguration(string headerId, string detailId)
        {
            return ExecuteServiceCall(x=>_mapper.ToIntegration(x.FinishInteractiveConfiguration(_contractApplication, new HeaderDetail{HeaderId = headerId, DetailId = detailId})));
        }

        /// <summary>
        /// The DataSet is returned as the service produced it, without going through the mapper.
        /// </summary>
        public DataSet ExecuteExtension(string extensionName, string[] parameters)
        {
            return ExecuteServiceCall(x => x.ExecuteExtension(_contractApplication, extensionName, parameters));
        }

        public string Export(string headerId, string detailId)
        {
            return ExecuteServiceCall(x => x.Export(_contractApplication, new HeaderDetail { HeaderId = headerId, DetailId = detailId }));
        }

        /// <summary>
        /// The contract's Import takes the XML before the HeaderDetail, which is the reverse of
        /// this method's argument order.
        /// </summary>
        public ConfigurationSummary Import(string targetHeaderId, string targetDetailId, string sourceConfigurationXml)
        {
            return ExecuteServiceCall(x => _mapper.ToIntegration(x.Import(_contractApplication,sourceConfigurationXml,new HeaderDetail {HeaderId = targetHeaderId,DetailId = targetDetailId})));
        }

        /// <summary>
        /// Unlike PrepareForInteractiveConfiguration, this maps the input inside the lambda, after
        /// the proxy exists, so a mapping error still passes through the factory's Dispose.
        /// </summary>
        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType)
        {
            return ExecuteServiceCall(x => x.QueueConfiguration(_mapper.ToContract(_configuratorServiceFactory.Application, inputParameters),queueConfigurationType));
        }

        public QueueStatus GetQueuedStatus(string requestId)
        {
            return ExecuteServiceCall(x => _mapper.ToIntegration(x.GetQueuedStatus(_contractApplication, requestId)));
        }

        #region ExecuteServiceCalls
        /// <summary>
        /// Gives each call a new proxy and always returns it to the factory in finally, so a
        /// failing action still has its proxy closed or aborted before the exception propagates. If
        /// Create itself throws, there is nothing to dispose.
        /// </summary>
        private void ExecuteServiceCall(Action<IHostIntegrationService> action)
        {
            IHostIntegrationService service = _configuratorServiceFactory.Create();
            try
            {
                action(service);
            }
            finally
            {
                _configuratorServiceFactory.Dispose(service);
            }
        }

        /// <summary>
        /// Works like the Action overload but returns the lambda's value. Because Dispose runs
        /// after that value is computed, the lambdas do all their mapping while the proxy is still
        /// open.
        /// </summary>
        private T ExecuteServiceCall<T>(Func<IHostIntegrationService, T> func)
        {
            IHostIntegrationService service = _configuratorServiceFactory.Create();
            try
            {
                return func(service);
            }
            finally
            {
                _configuratorServiceFactory.Dispose(service);
            }
        }
        #endregion
    }
}
