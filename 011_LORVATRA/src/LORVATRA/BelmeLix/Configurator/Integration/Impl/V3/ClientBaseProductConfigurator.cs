/*
 * Acts as a WCF client proxy that passes each IProductConfigurator operation on to the remote
 * service channel, attaching per-call SOAP headers that carry a tenant and a credential. The
 * constructor can load a client certificate from a certificate store by thumbprint and set how the
 * service certificate is validated. Each public operation takes its tenant from the Instance of
 * the Application it is given and hands a lambda to ExecuteWithHeader. ExecuteWithHeader opens an
 * OperationContextScope on InnerChannel, adds the headers through SetCredentialsOnHeader, and only
 * then runs the channel call. Headers are added to the current operation context, so they must be
 * added after the scope opens and before the call runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using Dorveren.Configurator.ServiceContract.V3;
using Dorveren.Configurator.ServiceContract.V3.OutputData;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    /// <summary>
    /// Implements the same contract it proxies, so callers can use this class wherever an
    /// IProductConfigurator is expected.
    /// </summary>
    public class ClientBaseProductConfigurator : ClientBase<IProductConfigurator>, IProductConfigurator
    {
        /// <summary>
        /// The three header names share one namespace constant, and the service has to read headers
        /// under exactly these names and that namespace.
        /// </summary>
        private const string TenantMessageHeaderName = "Tenant";
        private const string ApiKeyMessageHeaderName = "ApiKey";
        private const string CertificateThumbprintMessageHeaderName = "Thumbprint";
        private const string MessageHeaderNamespace = "http://www.dorveren.com/pcm";
        /// <summary>
        /// When it is non-empty, the API key wins over the certificate in SetCredentialsOnHeader.
        /// </summary>
        private readonly string _apiKey;
        /// <summary>
        /// The certificate is used twice: as the transport client credential set in the
        /// constructor, and as a thumbprint header when no API key is present.
        /// </summary>
        private readonly CertificateInfo _certificate;

        /// <summary>
        /// With a null certificate no client credential is configured, and the headers can carry
        /// only the tenant and, if set, the API key.
        /// </summary>
        public ClientBaseProductConfigurator(Binding binding, EndpointAddress remoteAddress, string apiKey, CertificateInfo certificate)
            : base(binding, remoteAddress)
        {
            _apiKey = apiKey;
            _certificate = certificate;

            // This is client side configration
            if (_certificate != null)
            {
                SetClientCertificate(_certificate);
            }
        }

        private void SetClientCertificate(CertificateInfo certificateInfo)
        {
            // The store name and location come from the CertificateInfo, so the certificate must
            // already be installed in that store.
            var store = new X509Store(certificateInfo.StoreName, certificateInfo.StoreLocation);

            store.Open(OpenFlags.ReadOnly);
            // Passing true for validOnly returns only certificates that pass validation. A
            // certificate whose thumbprint matches but which fails validation, for example because
            // it has expired, produces zero results.
            var certificates = store.Certificates.Find(X509FindType.FindByThumbprint, certificateInfo.Thumbprint, true);
            store.Close();

            // No match throws from the constructor, so the client object is never created.
            if (certificates.Count == 0)
            {
                throw new SecurityException("Cannot find valid client certificate to send.");
            }

            // The first match is used, because the thumbprint search narrows the collection to
            // certificates with that thumbprint.
            ClientCredentials.ClientCertificate.Certificate = certificates[0];
            // With PeerTrust the service's certificate is accepted when it is found in the
            // TrustedPeople store, not by building a chain.
            ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerTrust;
            // Revocation is not consulted while validating the service certificate.
            ClientCredentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
        }

        public ConfigurationSummary Configure(InputParameters inputParameters)
        {
            // A null inputParameters or Application throws NullReferenceException here, before any
            // scope is opened or message is sent.
            return ExecuteWithHeader(inputParameters.Application.Instance, () => Channel.Configure(inputParameters));
        }

        public void BeginConfigure(InputParameters inputParameters)
        {
            // The result-less channel call goes through the Action overload of ExecuteWithHeader.
            ExecuteWithHeader(inputParameters.Application.Instance, () => Channel.BeginConfigure(inputParameters));
        }

        public void BeginConfigureMany(IList<InputParameters> inputParameters)
        {
            // A single tenant header covers the whole batch, taken from the first item. For items
            // with instances "A", "B" and "C", every item is sent under "A". An empty list still
            // makes the call, with an empty tenant header, and a null list makes Any throw
            // ArgumentNullException.
            var tenant = inputParameters.Any() ? inputParameters.First().Application.Instance : string.Empty;
            ExecuteWithHeader(tenant, () => Channel.BeginConfigureMany(inputParameters));
        }

        public ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails)
        {
            // Like every Application-based operation below, the tenant is read from
            // application.Instance before the channel is touched.
            return ExecuteWithHeader(application.Instance, () => Channel.GetCompletedConfigurations(application, headerDetails));
        }

        public ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadConfiguration(application, headerDetail));
        }

        public ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadAllConfigurations(application, headerId));
        }

        public ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadFullConfiguration(application, headerDetail));
        }

        public FileContentDto GetContent(Application application, string url)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.GetContent(application, url));
        }

        public FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.GetDynamicContent(application, headerDetail));
        }

        public ConfigurationSummary CopyConfiguration(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget)
        {
            // The deleteSource and overwriteTarget flags are passed through unchanged, and the
            // service decides what they do.
            return ExecuteWithHeader(application.Instance, () => Channel.CopyConfiguration(application, source, target, deleteSource, overwriteTarget));
        }

        public ConfigurationSummary[] CopyAllConfigurations(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.CopyAllConfigurations(application, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget));
        }

        public void DeleteConfiguration(Application application, HeaderDetail headerDetail)
        {
            ExecuteWithHeader(application.Instance, () => Channel.DeleteConfiguration(application, headerDetail));
        }

        public void DeleteAllConfigurations(Application application, string headerId)
        {
            ExecuteWithHeader(application.Instance, () => Channel.DeleteAllConfigurations(application, headerId));
        }

        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl)
        {
            // The returned string is whatever the service produces, and this proxy does not change
            // it.
            return ExecuteWithHeader(inputParameters.Application.Instance, () => Channel.PrepareForInteractiveConfiguration(inputParameters, pageCaption, redirectUrl));
        }

        public void SetInProgressInputParameters(InputParameters inputParameters)
        {
            ExecuteWithHeader(inputParameters.Application.Instance, () => Channel.SetInProgressInputParameters(inputParameters));
        }

        public string GetInteractiveUrl(InputParameters inputParameters, string pageCaption, string redirectUrl)
        {
            return ExecuteWithHeader(inputParameters.Application.Instance, () => Channel.GetInteractiveUrl(inputParameters, pageCaption, redirectUrl));
        }

        public ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.FinishInteractiveConfiguration(application, headerDetail));
        }

        public string ExecuteExtension(Application application, string extensionName, string[] parameters)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.ExecuteExtension(application, extensionName, parameters));
        }

        public string ExportConfiguration(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.ExportConfiguration(application, headerDetail));
        }

        public ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.ImportConfiguration(application, sourceConfigurationXml, targetHeaderDetail));
        }

        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType)
        {
            // Queued work reuses the same header path, so the tenant and credential go with the
            // queue request.
            return ExecuteWithHeader(inputParameters.Application.Instance, () => Channel.QueueConfiguration(inputParameters, queueConfigurationType));
        }

        public QueueStatus GetQueuedStatus(Application application, string requestId)
        {
            // The requestId is passed through as given.
            return ExecuteWithHeader(application.Instance, () => Channel.GetQueuedStatus(application, requestId));
        }

        public void SetMfgTemplate(Application application, string templateName, IList<MfgTemplateAttribute> attributes)
        {
            ExecuteWithHeader(application.Instance, () => Channel.SetMfgTemplate(application, templateName, attributes));
        }

        public void SetIntegrationTemplate(Application application, string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes)
        {
            ExecuteWithHeader(application.Instance, () => Channel.SetIntegrationTemplate(application, templateName, templateDescription, attributes));
        }

        public void DeleteIntegrationTemplate(Application application, string templateName)
        {
            ExecuteWithHeader(application.Instance, () => Channel.DeleteIntegrationTemplate(application, templateName));
        }

        public IList<IntegrationOutputDto> LoadIntegrationOutputData(Application application, HeaderDetail headerDetail, string templateId)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadIntegrationOutputData(application, headerDetail, templateId));
        }

        public IList<BomComponentDto> LoadMfgData(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadMfgData(application, headerDetail));
        }

        public void SetPredefinedComponentAttribute(Application application, PredefinedComponentAttribute attribute)
        {
            ExecuteWithHeader(application.Instance, () => Channel.SetPredefinedComponentAttribute(application, attribute));
        }

        public void DeletePredefinedComponentAttribute(Application application, string name)
        {
            ExecuteWithHeader(application.Instance, () => Channel.DeletePredefinedComponentAttribute(application, name));
        }

        public IList<ComponentDto> LoadComponentData(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadComponentData(application, headerDetail));
        }

        public IList<PageDto> LoadUIData(Application application, HeaderDetail headerDetail)
        {
            return ExecuteWithHeader(application.Instance, () => Channel.LoadUIData(application, headerDetail));
        }

        public InputParameters LoadInprogressInputParameters(Application application, HeaderDetail headerDetail)
        {
            // Uses the same tenant rule as the other Application-based operations.
            return ExecuteWithHeader(application.Instance, () => Channel.LoadInprogressInputParameters(application, headerDetail));
        }


        public IList<string> GetApplications(Application application)
        {
            // The tenant header is still taken from the Application passed in, even for this
            // listing call.
            return ExecuteWithHeader(application.Instance, () => Channel.GetApplications(application));
        }

        public bool Exists(Application application, string headerId, string detailId)
        {
            // Follows the same pattern, returning the service's boolean unchanged.
            return ExecuteWithHeader(application.Instance, () => Channel.Exists(application, headerId, detailId));
        }

        /// <summary>
        /// Returning from inside the using block disposes the scope only after the channel call has
        /// finished, so the headers added for this call stay in effect until the call returns.
        /// </summary>
        private T ExecuteWithHeader<T>(string tenant, Func<T> action)
        {
            using (new OperationContextScope(InnerChannel))
            {
                SetCredentialsOnHeader(tenant);
                return action();
            }
        }

        /// <summary>
        /// A separate overload is needed because an Action lambda cannot bind to Func&lt;T&gt;, and
        /// the void contract methods have no value to return.
        /// </summary>
        private void ExecuteWithHeader(string tenant, Action action)
        {
            using (new OperationContextScope(InnerChannel))
            {
                SetCredentialsOnHeader(tenant);
                action();
            }
        }

        /// <summary>
        /// The tenant header is always added, even when the tenant is null or empty. After it, at
        /// most one credential header follows: the API key if non-empty, otherwise the certificate
        /// thumbprint, otherwise nothing.
        /// </summary>
        private void SetCredentialsOnHeader(string tenant)
        {
            SetMessageHeaderValue(TenantMessageHeaderName, MessageHeaderNamespace, tenant);
            if (!string.IsNullOrEmpty(_apiKey))
            {
                SetMessageHeaderValue(ApiKeyMessageHeaderName, MessageHeaderNamespace, _apiKey);
            }
            else if (_certificate != null)
            {
                SetMessageHeaderValue(CertificateThumbprintMessageHeaderName, MessageHeaderNamespace, _certificate.Thumbprint);
            }
        }

        private static void SetMessageHeaderValue(string headerName, string headerNamespace, string value)
        {
            // MessageHeader<string> wraps the value, and GetUntypedHeader gives it the header name
            // and namespace needed for the outgoing header collection.
            var messageHeader = new MessageHeader<string>(value);
            var untypedHeader = messageHeader.GetUntypedHeader(headerName, headerNamespace);
            // OperationContext.Current points at the scope opened by ExecuteWithHeader, so these
            // headers go on the next message sent over InnerChannel within that scope. That is why
            // this method is called only from inside such a scope.
            OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
        }
    }
}
