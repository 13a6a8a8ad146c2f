/*
 * Builds and closes WCF clients for the product configurator service. The constructor resolves a
 * binding and an endpoint once from the injected Application. Each Create call reuses them to open
 * a new ClientBaseProductConfigurator that carries the application's API key and certificate.
 * Dispose closes a client from Create, or aborts it when it is faulted or when closing throws.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    using System;
    using System.ServiceModel;
    using Dorveren.Configurator.ServiceContract.V3;
    using BelmeLix.Configurator.Integration.Data;
    using System.ServiceModel.Description;
    using BelmeLix.Configurator.Integration.IOC;
    using Application = BelmeLix.Configurator.Integration.Data.Application;

    class SecuredClientBaseServiceFactory : IConfiguratorServiceFactory
    {

        private readonly System.ServiceModel.Channels.Binding _binding;
        private readonly EndpointAddress _endPoint;


        [Inject]
        public SecuredClientBaseServiceFactory(IWcfServiceConfigurationProvider wcfServiceConfigurationProvider, Application application, TimeSpan serviceTimeout)
        {
            // A certificate on the application switches the binding request to its certificate
            // form. The expected DNS identity is the host of ServiceUrl, and new Uri throws if
            // that URL is null or malformed.
            var useCertificate = (application.Certificate != null);
            _binding = wcfServiceConfigurationProvider.GetBinding("ConfigService.config", serviceTimeout, true, useCertificate);
            Uri serviceUri = new Uri(application.ServiceUrl);
            _endPoint = new EndpointAddress(serviceUri, EndpointIdentity.CreateDnsIdentity(serviceUri.Host));
            Application = application;
        }

        #region IConfiguratorServiceFactory Members

        public IProductConfigurator Create()
        {
            var service = new ClientBaseProductConfigurator(_binding, _endPoint, Application.ApiKey, Application.Certificate);

            foreach(OperationDescription op in service.ChannelFactory.Endpoint.Contract.Operations)
            {
                // Mono difference: an operation there lacks this behaviour and the indexer throws; Find gives null.
                DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                {
                    // Raises the serializer's item limit for this operation so that large result
                    // graphs are not rejected for their object count.
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            return service;
        }

        public void Dispose(IProductConfigurator service )
        {
            if (service == null)
                return;
            // The cast throws InvalidCastException for any IProductConfigurator that is not a
            // ClientBaseProductConfigurator.
            ClientBaseProductConfigurator client = (ClientBaseProductConfigurator)service;
            try
            {
                // Close throws on a faulted channel, so a faulted client is aborted instead, and
                // the catch below also aborts when Close itself fails.
                if (client.State == System.ServiceModel.CommunicationState.Faulted)
                    client.Abort();
                else
                    client.Close();
            }
            catch (Exception)
            {
                client.Abort();
            }
        }

        #endregion

        #region IConfiguratorServiceFactory Members

        public Application Application { get; private set; }
        #endregion
    }
}
