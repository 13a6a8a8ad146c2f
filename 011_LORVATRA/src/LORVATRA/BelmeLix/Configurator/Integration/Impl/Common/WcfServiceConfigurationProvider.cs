/*
 * Builds the WCF binding a client uses. When the V2.ConfigurationFile for the given name reports
 * HasFile, the binding comes from that file's system.serviceModel section group; otherwise a
 * custom binding is built in code. The config path takes the first client endpoint and looks up
 * the binding collection that endpoint names. It then applies that collection's first configured
 * binding onto a fresh instance chosen by SelectBinding. The code path stacks a compact Deflate
 * encoder, wrapping a binary encoder, over HTTP transport, with size quotas raised to int.MaxValue
 * and all four timeouts taken from serviceTimeout, which the config path does not use.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.Common
{
    internal class WcfServiceConfigurationProvider : IWcfServiceConfigurationProvider
    {
        public Binding GetBinding(string fileName, TimeSpan serviceTimeout)
        {
            var configurationFile = new V2.ConfigurationFile(fileName);
            if (!configurationFile.HasFile)
            {
                return GetDefaultBinding(serviceTimeout);
            }
            // When the file exists but has no client endpoint or no configured binding, null comes
            // back here and the default binding is not used instead.
            return GetBindingFromConfigFile(configurationFile);
        }

        private static Binding GetBindingFromConfigFile(V2.ConfigurationFile configurationFile)
        {
            var serviceModelSectionGroup = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(configurationFile.Configuration);
            ChannelEndpointElement endpointElement = null;
            if (serviceModelSectionGroup != null)
            {
                // The loop only reads the first client endpoint and then breaks, so with two
                // endpoints the second is ignored.
                foreach (ChannelEndpointElement endpoint in serviceModelSectionGroup.Client.Endpoints)
                {
                    endpointElement = endpoint;
                    break;
                }
            }
            if (endpointElement == null)
            {
                return null;
            }
            // Binding holds the binding kind name, such as basicHttpBinding, which picks the
            // matching collection under bindings.
            var bindingCollectionElement = serviceModelSectionGroup.Bindings[endpointElement.Binding];
            if (bindingCollectionElement.ConfiguredBindings.Count <= 0)
            {
                return null;
            }
            // Position 0 is used: with two entries under basicHttpBinding, the first one listed is
            // the one applied.
            var bindingConfigurationElement = bindingCollectionElement.ConfiguredBindings[0];

            // Creates an empty binding of the matching kind, then copies the configured settings
            // onto it; a kind SelectBinding does not list is created from the collection's binding
            // type.
            var binding = SelectBinding(bindingConfigurationElement) ?? (Binding)Activator.CreateInstance(bindingCollectionElement.BindingType);
            if (bindingConfigurationElement != null)
                bindingConfigurationElement.ApplyConfiguration(binding);
            return binding;
        }

        private static Binding GetDefaultBinding(TimeSpan serviceTimeout)
        {
            var innerBindingElement = new BinaryMessageEncodingBindingElement();
            innerBindingElement.ReaderQuotas.MaxArrayLength = int.MaxValue;
            innerBindingElement.ReaderQuotas.MaxStringContentLength = int.MaxValue;

            // The compact encoder, set to CompressionMethod.Deflate, takes the binary encoder as
            // its inner element, so only the compact encoder is placed in the binding itself.
            var messageEncoding = new CompactMessageEncodingBindingElement(CompressionMethod.Deflate);
            messageEncoding.SetInnerBindingElement(innerBindingElement);

            // The same limit as the encoder quotas.
            var transport = new HttpTransportBindingElement { MaxReceivedMessageSize = int.MaxValue };
            // WCF expects the transport element last in a custom binding, so the encoder comes
            // first; all four timeouts get the same value, five minutes when
            // StaticCachedServiceFactory calls.
            return new CustomBinding(new BindingElement[] { messageEncoding, transport }) { CloseTimeout = serviceTimeout, OpenTimeout = serviceTimeout, ReceiveTimeout = serviceTimeout, SendTimeout = serviceTimeout };
        }


        /// <summary>
        /// Maps a configuration element to a new binding of the same kind; any other kind yields
        /// null. A 2007 kind is tested before the kind it derives from.
        /// </summary>
        private static Binding SelectBinding(IBindingConfigurationElement configurationElement)
        {
            // This starts with no elements; ApplyConfiguration in the caller adds the configured
            // ones.
            if (configurationElement is CustomBindingElement)
                return new CustomBinding();

            if (configurationElement is BasicHttpBindingElement)
                return new System.ServiceModel.BasicHttpBinding();

            if (configurationElement is NetMsmqBindingElement)
                return new System.ServiceModel.NetMsmqBinding();

            if (configurationElement is NetNamedPipeBindingElement)
                return new System.ServiceModel.NetNamedPipeBinding();

            if (configurationElement is NetPeerTcpBindingElement)
                return new System.ServiceModel.NetPeerTcpBinding();

            if (configurationElement is NetTcpBindingElement)
                return new System.ServiceModel.NetTcpBinding();

            if (configurationElement is WSDualHttpBindingElement)
                return new System.ServiceModel.WSDualHttpBinding();

            if (configurationElement is WS2007HttpBindingElement)
                return new System.ServiceModel.WS2007HttpBinding();

            if (configurationElement is WSHttpBindingElement)
                return new System.ServiceModel.WSHttpBinding();

            if (configurationElement is WS2007FederationHttpBindingElement)
                return new System.ServiceModel.WS2007FederationHttpBinding();

            if (configurationElement is WSFederationHttpBindingElement)
                return new System.ServiceModel.WSFederationHttpBinding();

            return null;
        }
    }
}
