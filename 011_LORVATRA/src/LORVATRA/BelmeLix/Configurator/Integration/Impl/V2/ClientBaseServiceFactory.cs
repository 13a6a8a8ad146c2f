using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Dorveren.Configurator.ServiceContract.V2;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;
using Binding = System.ServiceModel.Channels.Binding;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    /// <summary>
    /// Builds a new proxy per call to Create, all sharing one binding and endpoint; callers return
    /// each proxy through Dispose.
    /// </summary>
    internal class ClientBaseServiceFactory : IConfiguratorServiceFactory
    {
        private readonly Binding _binding;
        private readonly EndpointAddress _endPoint;

        [Inject]
        public ClientBaseServiceFactory(IWcfServiceConfigurationProvider wcfServiceConfigurationProvider, Application application, TimeSpan serviceTimeout)
        {

            // The binding is built once here, so a new timeout needs a new factory.
            _binding = wcfServiceConfigurationProvider.GetBinding("ConfigService.config", serviceTimeout, false);
            // The EndpointAddress constructor throws if ServiceUrl is null or not an absolute URI,
            // which stops construction.
            _endPoint = new EndpointAddress(application.ServiceUrl);

            Application = application;
        }

        public IProductConfigurator Create()
        {
            var client = new ClientBaseProductConfigurator(_binding, _endPoint);
            
            //set the max item in object graph on each operation
            foreach (OperationDescription op in client.ChannelFactory.Endpoint.Contract.Operations)
            {
                // Each operation's serializer behaviour sets its own item limit. Large
                // configurations can exceed the default limit and fail when read, so the limit is
                // raised on each operation before the channel is used.
                // Mono difference: an operation there lacks this behaviour and the indexer throws; Find gives null.
                var dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                // An operation without the DataContract serializer behaviour keeps its own limits.
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            return client;
        }

        public Application Application { get; private set; }
        
        public void Dispose(IProductConfigurator service)
        {
            // Accepts null so it can be called on a proxy that was never created.
            if (service == null) return;

			var clientBase = (ClientBaseProductConfigurator)service;

			//WCF SVC
			try
			{
				// A Faulted channel cannot be closed, so Abort is the only way out; Close may
				// still throw on timeout or a dropped connection, and Abort then releases without
				// rethrowing.
				if (clientBase.State == CommunicationState.Faulted) clientBase.Abort();
				else clientBase.Close();
			}
			catch (Exception) { clientBase.Abort(); }
        }
    }
}
