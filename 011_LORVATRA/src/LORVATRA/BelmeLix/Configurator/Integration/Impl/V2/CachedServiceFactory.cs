/*
 * Hands out channels to the IProductConfigurator service from one ChannelFactory built per
 * instance, so the binding, endpoint and serializer settings are set up once and shared by every
 * Create call. The binding comes from the configuration provider, reading ConfigService.config
 * with a five-minute timeout, and the endpoint comes from the application's ServiceUrl. Dispose
 * closes a channel through WcfProxyHelper.TryClose.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Dorveren.Configurator.ServiceContract.V2;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    internal class CachedServiceFactory : IConfiguratorServiceFactory
    {
        private readonly Application _application;
        protected internal readonly ChannelFactory<IProductConfigurator> ChannelFactory;

        public CachedServiceFactory
            (IWcfServiceConfigurationProvider wcfServiceConfigurationProvider,
            Application application)
        {
            _application = application;
            // TimeSpan(0, 0, 5, 0) is days, hours, minutes, seconds, so the timeout is five
            // minutes.
            ChannelFactory = new ChannelFactory<IProductConfigurator>(wcfServiceConfigurationProvider.GetBinding(
                "ConfigService.config", new TimeSpan(0, 0, 5, 0)), new EndpointAddress(application.ServiceUrl));
            // Runs before any channel is created, because a factory's description stops taking
            // changes once it opens.
            SetMaxItemsInObjectGraphOnAllOperations();
        }

        private void SetMaxItemsInObjectGraphOnAllOperations()
        {
            foreach (var operationDescription in ChannelFactory.Endpoint.Contract.Operations)
            {
                // Operations without a DataContractSerializerOperationBehavior give null here and
                // are left unchanged.
                var dataContractBehavior = operationDescription.Behaviors[typeof(DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }

        public IProductConfigurator Create()
        {
            return ChannelFactory.CreateChannel();
        }

        public Application Application
        {
            get { return _application; }
        }

        public void Dispose(IProductConfigurator service)
        {
            WcfProxyHelper.TryClose(service);
        }
    }
}
