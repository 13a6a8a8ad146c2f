/*
 * Builds the WCF Binding that a client channel uses. If the named configuration file exists, the
 * binding is read from its first client endpoint and the timeout and security flags are not used.
 * Otherwise a custom binding is built in code from a Deflate-configured compact encoder wrapping a
 * binary encoder, plus an HTTP, HTTPS or certificate-secured transport. SelectBinding maps a
 * configuration element to a new binding object, which ApplyConfiguration then fills from the
 * file.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    internal class WcfServiceConfigurationProvider : IWcfServiceConfigurationProvider
    {
        public Binding GetBinding(string fileName, TimeSpan serviceTimeout, bool useHttps = false, bool requireClientCertificate = false)
        {
            var configurationFile = new ConfigurationFile(fileName);
            // Whether the file exists picks the path; a file that exists but yields no binding
            // gives null, not the default binding.
            if (!configurationFile.HasFile)
            {
                return GetDefaultBinding(serviceTimeout, useHttps, requireClientCertificate);
            }
            return GetBindingFromConfigFile(configurationFile);
        }

        private static Binding GetBindingFromConfigFile(ConfigurationFile configurationFile)
        {
            var serviceModelSection = ServiceModelSectionGroup.GetSectionGroup(configurationFile.Configuration);
            ChannelEndpointElement channelEndpoint = null;
            if (serviceModelSection != null)
            {
                // Only the first client endpoint is used; the loop breaks after one, so later
                // endpoints are ignored.
                foreach (ChannelEndpointElement endpoint in serviceModelSection.Client.Endpoints)
                {
                    channelEndpoint = endpoint;
                    break;
                }
            }
            // Null when the file has no serviceModel section or no client endpoints.
            if (channelEndpoint == null)
            {
                return null;
            }
            // The endpoint's Binding is a binding kind name such as basicHttpBinding, which
            // selects that kind's collection of configured bindings.
            var bindingCollectionElement = serviceModelSection.Bindings[channelEndpoint.Binding];
            if (bindingCollectionElement.ConfiguredBindings.Count <= 0)
            {
                return null;
            }
            // The first configured binding of that kind is taken, whatever bindingConfiguration
            // name the endpoint gives.
            var bindingConfiguration = bindingCollectionElement.ConfiguredBindings[0];
            // For an element that SelectBinding does not know, the collection's BindingType is
            // created by reflection instead.
            var binding = SelectBinding(bindingConfiguration) ?? (Binding)Activator.CreateInstance(bindingCollectionElement.BindingType);
            if (bindingConfiguration != null)
            {
                bindingConfiguration.ApplyConfiguration(binding);
            }

            return binding;
        }

        private static Binding GetDefaultBinding(TimeSpan serviceTimeout, bool useHttps, bool requireClientCertificate)
        {
            var binaryEncoding = new BinaryMessageEncodingBindingElement();
            // The reader quotas are raised to int.MaxValue so that large arrays and long strings
            // in a message are not rejected.
            binaryEncoding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binaryEncoding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

            // The binary encoder sits inside the compact element, making the compact element the
            // binding's single message encoder.
            var compactEncodingBinding = new CompactMessageEncodingBindingElement(CompressionMethod.Deflate);
            compactEncodingBinding.SetInnerBindingElement(binaryEncoding);
            // All four timeouts take the one serviceTimeout value.
            var customBinding = new CustomBinding(compactEncodingBinding)
            {
                CloseTimeout = serviceTimeout,
                OpenTimeout = serviceTimeout,
                ReceiveTimeout = serviceTimeout,
                SendTimeout = serviceTimeout
            };


            // The encoder goes in first and the transport is added last, which a CustomBinding
            // needs because the transport must be the bottom element.
            if (requireClientCertificate)
            {
                AddTransportWithMessageCredentialBindings(customBinding);
            }
            else
            {
                // useHttps only chooses the transport class here; MaxReceivedMessageSize is raised
                // to int.MaxValue to match the reader quotas.
                HttpTransportBindingElement transportBindingElement = useHttps
                                                                          ? new HttpsTransportBindingElement()
                                                                          : new HttpTransportBindingElement();
                transportBindingElement.MaxReceivedMessageSize = int.MaxValue;
                customBinding.Elements.Add(transportBindingElement);
            }

            return customBinding;
        }

        private static void AddTransportWithMessageCredentialBindings(CustomBinding binding)
        {
            // Borrows the elements that WSHttpBinding builds for TransportWithMessageCredential
            // with a client certificate in the message; the transport this yields is HTTPS, so
            // useHttps is not consulted on this path.
            var wsHttpBinding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
            wsHttpBinding.Security.Message.ClientCredentialType =
                MessageCredentialType.Certificate;
            wsHttpBinding.Security.Message.NegotiateServiceCredential = true;
            // No security context session is set up, so each message carries its own credentials.
            wsHttpBinding.Security.Message.EstablishSecurityContext = false;

            var bindingElements = wsHttpBinding.CreateBindingElements();
            foreach (var bindingElement in bindingElements)
            {
                // The text encoder is dropped so that the compact encoder already in the binding
                // stays the only encoder.
                var isATextMessage = bindingElement is TextMessageEncodingBindingElement;
                if (!isATextMessage)
                {
                    binding.Elements.Add(bindingElement);
                }
            }
        }

        /// <summary>
        /// Only the listed standard binding types are recognized. Any other configuration element
        /// yields null. A 2007 type is tested before the type it derives from.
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
            // A null result here makes GetBindingFromConfigFile fall back to
            // Activator.CreateInstance.
            return null;
        }
    }

}
