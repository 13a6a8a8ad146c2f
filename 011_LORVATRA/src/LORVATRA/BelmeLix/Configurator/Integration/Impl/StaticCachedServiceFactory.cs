/*
 * Hands out client channels for one application's service URL while sharing a single
 * ChannelFactory per URL across all instances through a static, case-insensitive cache. Under a
 * lock on the cache, the constructor either reuses the factory stored for application.ServiceUrl
 * or builds one from the provider's binding, raises MaxItemsInObjectGraph on every operation, and
 * stores it. Create opens a new channel from the shared factory on each call. Dispose closes a
 * channel through TryClose, while the factory stays cached.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;
using LORVATRA.Configurator.ServiceContract;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    /// <summary>
    /// This has the same behavior as the CachedServiceFactory. Differences:
    /// - Only the factories are cached
    /// - Clients are not tracked so we cannot Dispose them at shutdown
    /// - Caching client instances is not recommended by Microsoft
    /// See: http://msdn.microsoft.com/en-us/library/aa355056.aspx
    /// </summary>
    internal class StaticCachedServiceFactory : IConfiguratorServiceFactory
    {
        private readonly Application _application;
        internal readonly ChannelFactory<IHostIntegrationService> ChannelFactory;
        /// <summary>
        /// OrdinalIgnoreCase makes URLs that differ only in letter case share one entry; this class
        /// only adds entries and never removes them.
        /// </summary>
        private static readonly Dictionary<string, ChannelFactory<IHostIntegrationService>> Cache = new Dictionary<string, ChannelFactory<IHostIntegrationService>>(StringComparer.OrdinalIgnoreCase);

        public StaticCachedServiceFactory(Common.IWcfServiceConfigurationProvider wcfServiceConfigurationProvider, Application application)
        {
            _application = application;

            lock (Cache)
            {
                // On a cache hit the provider argument is not used, so the first instance created
                // for a URL fixes its binding.
                if (!Cache.TryGetValue(application.ServiceUrl, out ChannelFactory))
                {
                    ChannelFactory = new ChannelFactory<IHostIntegrationService>(wcfServiceConfigurationProvider.GetBinding("ConfigService.config", new TimeSpan(0, 5, 0)), new EndpointAddress(application.ServiceUrl));
                    // Runs before the factory is added to the cache, so no other instance can
                    // obtain it until the limit is raised.
                    SetMaxItemsInObjectGraphOnAllOperations();
                    Cache.Add(application.ServiceUrl, ChannelFactory);
                }
            }
        }
        private void SetMaxItemsInObjectGraphOnAllOperations()
        {
            foreach (var op in ChannelFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = op.Behaviors[typeof(System.ServiceModel.Description.DataContractSerializerOperationBehavior)] as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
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
            service.TryClose();
        }
    }
}
