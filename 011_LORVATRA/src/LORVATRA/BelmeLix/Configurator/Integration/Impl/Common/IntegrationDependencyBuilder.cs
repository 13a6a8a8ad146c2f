/*
 * Builds a fresh dependency container for the configurator integration, choosing one of three sets
 * of service registrations by looking for a version marker inside the service URL. Every set first
 * registers the same shared form-launcher and UI-handler types, then adds the version's own
 * provider, service factory, mapper, integration service and status listener. A URL with no
 * recognised marker gets the V1 set.
 */
using System.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.Common
{
    internal static class IntegrationDependencyBuilder
    {
        public static IoCContainer GetContainer(string serviceUrl)
        {
            var knownVersions = new[] { "/v3/", "/v2/" };

            string currentVersion = knownVersions.FirstOrDefault(serviceUrl.Contains);
            // When no marker matched, currentVersion is null, no case applies and control falls
            // through to the V1 container below.
            switch (currentVersion)
            {
                case "/v2/":
                    return GetV2Container();
                case "/v3/":
                    return GetSecuredV3Container();
            }

            return GetV1Container();
        }

        private static IoCContainer GetSecuredV3Container()
        {
            var container = new IoCContainer();
            RegisterCommonDependencies(container);

            container.Register<V3.IWcfServiceConfigurationProvider, V3.WcfServiceConfigurationProvider>();
            container.Register<V3.IConfiguratorServiceFactory, V3.SecuredClientBaseServiceFactory>();
            
            container.Register<V3.IIntegrationToContractMapper, V3.IntegrationToContractMapper>();
            container.Register<IClientIntegrationService, V3.ClientIntegrationService>();
            container.Register<IConfigurationStatusListener, V3.ConfigurationStatusListener>();
            return container;
        }

        /// <summary>
        /// Shared by all three version containers, which keeps the form launcher and UI handler
        /// factory the same whichever version is chosen.
        /// </summary>
        private static void RegisterCommonDependencies(IIoCContainer container)
        {
            container.Register<IInteractiveConfigFormLauncher, InteractiveConfigFormLauncher>();
            container.Register<IDocHostUIHandlerFactory, DocHostUIHandlerFactory>();
        }

        private static IoCContainer GetV1Container()
        {
            var container = new IoCContainer();
            RegisterCommonDependencies(container);
            container.Register<IWcfServiceConfigurationProvider, WcfServiceConfigurationProvider>();
            container.Register<IConfiguratorServiceFactory, ClientBaseServiceFactory>();
            container.Register<IIntegrationToContractMapper, IntegrationToContractMapper>();
            container.Register<IClientIntegrationService, ClientIntegrationService>();
            container.Register<IConfigurationStatusListener, ConfigurationStatusListener>();
            return container;
        }

        private static IoCContainer GetV2Container()
        {
            var container = new IoCContainer();
            RegisterCommonDependencies(container);
            container.Register<V2.IWcfServiceConfigurationProvider, V2.WcfServiceConfigurationProvider>();
            container.Register<V2.IConfiguratorServiceFactory, V2.ClientBaseServiceFactory>();
            container.Register<V2.IIntegrationToContractMapper, V2.IntegrationToContractMapper>();
            container.Register<IClientIntegrationService, V2.ClientIntegrationService>();
            container.Register<IConfigurationStatusListener, V2.ConfigurationStatusListener>();
            return container;
        }
    }
}
