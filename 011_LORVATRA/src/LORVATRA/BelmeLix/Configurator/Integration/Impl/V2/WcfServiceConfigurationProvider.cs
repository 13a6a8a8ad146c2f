/*
 * Builds the WCF binding used to reach the service. When the given configuration file exists, the
 * binding comes from the first client endpoint in its service model section, with the settings of
 * the first configured entry of that binding type applied; serviceTimeout and useHttps are not
 * used on that path, and null is returned if nothing suitable is found. Without the file, a custom
 * binding is built from a compact encoder wrapped around binary encoding, over HTTP or HTTPS, with
 * large quotas and every timeout set to serviceTimeout.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    internal class WcfServiceConfigurationProvider : IWcfServiceConfigurationProvider
    {
        public Binding GetBinding(string fileName, TimeSpan serviceTimeout, bool useHttps = false)
        {
            var configurationFile = new ConfigurationFile(fileName);
            if (!configurationFile.HasFile)
            {
                return GetDefaultBinding(serviceTimeout, useHttps);
            }

            return GetBindingFromConfigFile(configurationFile);
        }

        private static Binding GetBindingFromConfigFile(ConfigurationFile configurationFile)
        {
            var sectionGroup = ServiceModelSectionGroup.GetSectionGroup(configurationFile.Configuration);
            ChannelEndpointElement endpointItem = null;
            if (sectionGroup != null)
            {
                // Only the first client endpoint is taken; the loop stops after one pass.
                foreach (ChannelEndpointElement configEndpoint in sectionGroup.Client.Endpoints)
                {
                    endpointItem = configEndpoint;
                    break;
                }
            }

            if (endpointItem == null)
            {
                // Null when the file has no service model section or no client endpoints.
                return null;
            }

            // The endpoint's binding attribute selects the collection, such as the one for
            // netTcpBinding; the first configured entry in it supplies the settings.
            var bindingCollectionElement = sectionGroup.Bindings[endpointItem.Binding];
            if (bindingCollectionElement.ConfiguredBindings.Count <= 0)
            {
                return null;
            }

            var configurationElement = bindingCollectionElement.ConfiguredBindings[0];
            // Types SelectBinding does not know are created from the collection's BindingType with
            // its parameterless constructor.
            var wcfBinding = SelectBinding(configurationElement) ?? (Binding)Activator.CreateInstance(bindingCollectionElement.BindingType);
            if (configurationElement != null)
            {
                // Copies the configured values, such as timeouts and quotas, onto the new binding.
                configurationElement.ApplyConfiguration(wcfBinding);
            }
            return wcfBinding;
        }

        private static Binding GetDefaultBinding(TimeSpan serviceTimeout, bool useHttps)
        {
            // int.MaxValue lifts the array and string reader quotas and the largest accepted
            // message size.
            const int unlimited = int.MaxValue;

            var binaryMessageEncodingBindingElement = new BinaryMessageEncodingBindingElement();
            binaryMessageEncodingBindingElement.ReaderQuotas.MaxArrayLength = unlimited;
            binaryMessageEncodingBindingElement.ReaderQuotas.MaxStringContentLength = unlimited;

            var compactMessageEncodingBindingElement = new CompactMessageEncodingBindingElement(CompressionMethod.Deflate);
            compactMessageEncodingBindingElement.SetInnerBindingElement(binaryMessageEncodingBindingElement);


            HttpTransportBindingElement transportBindingElement = (useHttps)
                                                                      ? new HttpsTransportBindingElement()
                                                                      : new HttpTransportBindingElement();
            transportBindingElement.MaxReceivedMessageSize = unlimited;


            // The encoder element precedes the transport element; WCF requires the transport to be
            // the last element of a custom binding.
            var customBinding = new CustomBinding(new BindingElement[] 
                {
                    compactMessageEncodingBindingElement,
                    transportBindingElement
                });

            // The same timeout applies to opening, closing, sending and receiving.
            customBinding.CloseTimeout = serviceTimeout;
            customBinding.OpenTimeout = serviceTimeout;
            customBinding.ReceiveTimeout = serviceTimeout;
            customBinding.SendTimeout = serviceTimeout;

            return customBinding;
        }


        /// <summary>
        /// Maps a standard binding configuration element to a new binding of the matching type. Any
        /// type not listed gives null. A 2007 type is tested before the type it derives from.
        /// </summary>
        private static Binding SelectBinding(IBindingConfigurationElement configurationElement)
        {
            if (configurationElement is CustomBindingElement)
            {
                return new CustomBinding();
            }

            if (configurationElement is BasicHttpBindingElement)
            {
                return new BasicHttpBinding();
            }

            if (configurationElement is NetMsmqBindingElement)
            {
                return new NetMsmqBinding();
            }

            if (configurationElement is NetNamedPipeBindingElement)
            {
                return new NetNamedPipeBinding();
            }

            if (configurationElement is NetPeerTcpBindingElement)
            {
                return new NetPeerTcpBinding();
            }

            if (configurationElement is NetTcpBindingElement)
            {
                return new NetTcpBinding();
            }

            if (configurationElement is WSDualHttpBindingElement)
            {
                return new WSDualHttpBinding();
            }

            if (configurationElement is WS2007HttpBindingElement)
            {
                return new WS2007HttpBinding();
            }

            if (configurationElement is WSHttpBindingElement)
            {
                return new WSHttpBinding();
            }

            if (configurationElement is WS2007FederationHttpBindingElement)
            {
                return new WS2007FederationHttpBinding();
            }

            if (configurationElement is WSFederationHttpBindingElement)
            {
                return new WSFederationHttpBinding();
            }

            // A null result makes the caller fall back to creating the binding from its type.
            return null;
        }
    }
}
