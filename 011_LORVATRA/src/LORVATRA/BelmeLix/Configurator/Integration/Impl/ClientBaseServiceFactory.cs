/*
 * Builds WCF client proxies for the configurator's host integration service and shuts them down
 * again. The binding and endpoint address are resolved once in the constructor and shared by every
 * proxy that Create returns, so each call gets a new proxy with the same channel settings. Callers
 * are expected to hand each proxy back to Dispose, which closes it, or aborts it when it has
 * faulted or closing fails.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Impl.Common;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;
using LORVATRA.Configurator.ServiceContract;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    /// <summary>
    /// ClientBase service factory. Creates inproc connection. Objects returned are the configurator WCF services.
    /// </summary>
    internal class ClientBaseServiceFactory : IConfiguratorServiceFactory
    {
        /// <summary>
        /// Built once from the provider and reused for every proxy, so the timeout given to the
        /// constructor applies to all calls made through this factory.
        /// </summary>
        private readonly System.ServiceModel.Channels.Binding _binding;
        private readonly EndpointAddress _endPoint;
        public Application Application { get; private set; }
       
        
        [Inject]
        public ClientBaseServiceFactory(IWcfServiceConfigurationProvider wcfServiceConfigurationProvider, Application application,TimeSpan serviceTimeout)
        {
            _binding = wcfServiceConfigurationProvider.GetBinding("ConfigService.config", serviceTimeout);
            _endPoint = new EndpointAddress(application.ServiceUrl);
            Application = application;
        }

        public IHostIntegrationService Create()
        {
            var instance = new ClientBaseHostIntegrationService(_binding, _endPoint);

            // Raising MaxItemsInObjectGraph to int.MaxValue on every operation that has a data
            // contract serializer behavior keeps large replies from exceeding the serializer's
            // default item limit.
            foreach (var operationDesc in instance.ChannelFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = operationDesc.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                {
                    // This is set while the proxy is still unopened, because endpoint behaviors
                    // have to be in place before the channel factory opens.
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            
            return instance;
        }

        public void Dispose(IHostIntegrationService service)
        {
            if (service == null)
                return;
        
            // The cast throws InvalidCastException if the service was not created by this factory.
            var proxy = (ClientBaseHostIntegrationService)service;
            try
            {
                // A faulted channel cannot be closed cleanly, so it is aborted instead.
                if (proxy.State == CommunicationState.Faulted)
                    proxy.Abort();
                else
                    proxy.Close();
            }
            catch (Exception)
            {
                // Close can throw, for example on a timeout or a communication error, and Abort
                // still releases the channel in that case.
                proxy.Abort();
            }
        }
       

       
    }
}
