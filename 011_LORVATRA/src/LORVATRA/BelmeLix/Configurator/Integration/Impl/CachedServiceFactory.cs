/*
 * Builds one WCF channel factory for the host integration service and hands out channels from it.
 * The binding comes from the configuration provider and the address is the application's service
 * URL. Each Create call opens a new channel on the shared factory, and Dispose passes a channel to
 * WcfProxyHelper.TryClose.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Impl.Common;
using LORVATRA.Configurator.ServiceContract;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    class CachedServiceFactory : IConfiguratorServiceFactory
    {
        private readonly Application _application;
        protected internal readonly ChannelFactory<IHostIntegrationService> ChannelFactory;

        public CachedServiceFactory(IWcfServiceConfigurationProvider wcfServiceConfigurationProvider, Application application)
        {
            _application = application;

            var binding = wcfServiceConfigurationProvider.GetBinding("ConfigService.config", TimeSpan.FromMinutes(5));
            var address = new EndpointAddress(application.ServiceUrl);

            ChannelFactory = new ChannelFactory<IHostIntegrationService>(binding, address);

            // Runs in the constructor, before any Create call opens the factory, because WCF
            // ignores description changes made after the factory opens.
            SetMaxItemsInObjectGraphOnAllOperations();
        }

        private void SetMaxItemsInObjectGraphOnAllOperations()
        {
            foreach (var contractDescription in ChannelFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = contractDescription.Behaviors[typeof (DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    // Lifts the serializer's item quota so that deserialization does not reject
                    // large configuration graphs. Operations without this behavior are left
                    // unchanged.
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }

        public IHostIntegrationService Create()
        {
            return ChannelFactory.CreateChannel();
        }

        public Application Application
        {
            get { return _application; }
        }

        public void Dispose(IHostIntegrationService service)
        {
            WcfProxyHelper.TryClose(service);
        }
    }
}
