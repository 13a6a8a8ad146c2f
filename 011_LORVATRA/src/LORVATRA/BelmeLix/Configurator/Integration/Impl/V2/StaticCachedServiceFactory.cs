/*
 * Shares one WCF channel factory per service URL across all instances, through a static dictionary
 * guarded by a lock. The constructor either reuses the cached factory or builds one from the
 * provider's binding and the URL. A new factory has its serializer object-graph limit raised
 * before it is cached. Create hands out channels from the factory, and Dispose shuts them down
 * through TryClose.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using Dorveren.Configurator.ServiceContract.V2;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
	internal class StaticCachedServiceFactory : IConfiguratorServiceFactory
	{
		private readonly LORVATRA.BelmeLix.Configurator.Integration.Data.Application _application;

		/// <summary>
		/// Set in the constructor, either from the cache or newly built; instances for the same URL
		/// hold the same object.
		/// </summary>
		internal readonly ChannelFactory<IProductConfigurator> ChannelFactory;

		// ReSharper disable InconsistentNaming
		private static readonly Dictionary<string, ChannelFactory<IProductConfigurator>> Cache = new Dictionary<string, ChannelFactory<IProductConfigurator>>(StringComparer.OrdinalIgnoreCase);
		// ReSharper restore InconsistentNaming

		public StaticCachedServiceFactory(IWcfServiceConfigurationProvider wcfServiceConfigurationProvider, LORVATRA.BelmeLix.Configurator.Integration.Data.Application application)
		{
			_application = application;
			// The lock makes lookup and insert one step, so two threads building a factory for the
			// same URL cannot both add it; Dictionary.Add would throw on the second.
			lock (Cache)
			{
				if (Cache.TryGetValue(application.ServiceUrl, out ChannelFactory))
					return;

				ChannelFactory = new ChannelFactory<IProductConfigurator>(
                    wcfServiceConfigurationProvider.GetBinding("ConfigService.config", new TimeSpan(0, 5, 0), false),
                    new EndpointAddress(application.ServiceUrl)
				);	
				// This runs before the factory is cached and before any channel is created,
				// because WCF reads the description when the factory opens.
				SetMaxItemsInObjectGraphOnAllOperations();

				Cache.Add(application.ServiceUrl, ChannelFactory);
			}
		}

		private void SetMaxItemsInObjectGraphOnAllOperations()
		{
			foreach (var op in ChannelFactory.Endpoint.Contract.Operations)
			{
				// Only operations that carry a DataContractSerializerOperationBehavior get the
				// limit raised to int.MaxValue; other operations are left as they are.
				var behavior = op.Behaviors[typeof(DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
				if (behavior != null)
					behavior.MaxItemsInObjectGraph = int.MaxValue;
			}
		}

		public IProductConfigurator Create()
		{
			// Each call returns a new proxy from the shared factory; pass it to Dispose when done.
			return ChannelFactory.CreateChannel();
		}

		public LORVATRA.BelmeLix.Configurator.Integration.Data.Application Application
		{
			get { return _application; }
		}

		public void Dispose(IProductConfigurator service)
		{
			WcfProxyHelper.TryClose(service);
		}
	}

    internal static class WcfProxyHelper
    {
        public static void TryClose(IProductConfigurator service)
        {
            // We need this to take care of scenarios where Dispose is called on an object that does not implement IClientChannel
            if (service == null)
                return;

            IClientChannel channel = service as IClientChannel;
            if (channel != null)
            {
                bool success = false;

                try
                {
                    // Calling Close on a faulted channel throws, so the channel is aborted
                    // instead.
                    if (channel.State == CommunicationState.Faulted)
                        channel.Abort();
                    else
                        channel.Close();
                    success = true;
                }
                finally
                {
                    // If Close threw, the channel is aborted and the exception keeps propagating.
                    if (!success)
                        channel.Abort();
                }
            }

            IDisposable disposableService = service as IDisposable;
            if (disposableService != null)
                disposableService.Dispose();
        }
    }
}
