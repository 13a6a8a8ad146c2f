// Stand-in for the configurator web service that LORVATRA (011) calls, NOT the real configurator:
// module "configurator", V3 contract Dorveren.Configurator.ServiceContract.V3.IProductConfigurator on
// http://127.0.0.1:8793/v3/ProductConfigurator.svc with LORVATRA's compact binding over HTTP (the
// client takes HTTP from its ConfigService.config). Each call carries the SOAP headers Tenant and
// ApiKey or Thumbprint (namespace http://www.dorveren.com/pcm): a call with neither credential gets a
// fault; the presence is checked, no secret. The tenant is the application instance. The V3 contract
// has the V2 contract's members, so the calls are copied onto the V2 stand-in and its answers back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorveren.Configurator.ServiceContract.V3;
using Dorveren.Configurator.ServiceContract.V3.OutputData;
using V2 = Dorveren.Configurator.ServiceContract.V2;
using static StandInServers.ContractCopy;

namespace StandInServers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class ConfiguratorV3StandIn : IProductConfigurator
    {
        public const string HeaderNamespace = "http://www.dorveren.com/pcm";
        readonly ConfiguratorV2StandIn v2;

        public ConfiguratorV3StandIn(ConfiguratorState state)
        {
            v2 = new ConfiguratorV2StandIn(state);
        }

        /// <summary>The Tenant header of the call; a fault when the call has neither an ApiKey nor a Thumbprint header.</summary>
        static string Tenant()
        {
            var headers = OperationContext.Current.IncomingMessageHeaders;
            string Header(string name)
            {
                var index = headers.FindHeader(name, HeaderNamespace);
                return index < 0 ? null : headers.GetHeader<string>(index);
            }
            if (string.IsNullOrEmpty(Header("ApiKey")) && string.IsNullOrEmpty(Header("Thumbprint")))
                throw new FaultException("The call is not signed in: it carries neither an ApiKey nor a Thumbprint header.");
            return Header("Tenant");
        }

        static V2.Application ToV2(Application application)
        {
            var copy = Copy<V2.Application>(application);
            copy.Instance = Tenant();
            return copy;
        }

        static V2.InputParameters ToV2(InputParameters inputParameters)
        {
            var copy = Copy<V2.InputParameters>(inputParameters);
            copy.Application.Instance = Tenant();
            return copy;
        }

        static V2.HeaderDetail ToV2(HeaderDetail headerDetail) => Copy<V2.HeaderDetail>(headerDetail);

        public ConfigurationSummary Configure(InputParameters inputParameters) => Copy<ConfigurationSummary>(v2.Configure(ToV2(inputParameters)));

        public void BeginConfigure(InputParameters inputParameters) => v2.BeginConfigure(ToV2(inputParameters));

        public void BeginConfigureMany(IList<InputParameters> inputParameters)
        {
            Tenant();
            v2.BeginConfigureMany(inputParameters.Select(input => ToV2(input)).ToList());
        }

        public ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails) =>
            Copy<ConfigurationSummary[]>(v2.GetCompletedConfigurations(ToV2(application), Copy<V2.HeaderDetail[]>(headerDetails)));

        public ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail) => Copy<ConfigurationSummary>(v2.LoadConfiguration(ToV2(application), ToV2(headerDetail)));

        public ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId) => Copy<ConfigurationSummary[]>(v2.LoadAllConfigurations(ToV2(application), headerId));

        public ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail) => Copy<ConfigurationDto>(v2.LoadFullConfiguration(ToV2(application), ToV2(headerDetail)));

        public FileContentDto GetContent(Application application, string url) => Copy<FileContentDto>(v2.GetContent(ToV2(application), url));

        public FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail) => Copy<FileContentDto[]>(v2.GetDynamicContent(ToV2(application), ToV2(headerDetail)));

        public ConfigurationSummary CopyConfiguration(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget) =>
            Copy<ConfigurationSummary>(v2.CopyConfiguration(ToV2(application), ToV2(source), ToV2(target), deleteSource, overwriteTarget));

        public ConfigurationSummary[] CopyAllConfigurations(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget) =>
            Copy<ConfigurationSummary[]>(v2.CopyAllConfigurations(ToV2(application), sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget));

        public void DeleteConfiguration(Application application, HeaderDetail headerDetail) => v2.DeleteConfiguration(ToV2(application), ToV2(headerDetail));

        public void DeleteAllConfigurations(Application application, string headerId) => v2.DeleteAllConfigurations(ToV2(application), headerId);

        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl) =>
            v2.PrepareForInteractiveConfiguration(ToV2(inputParameters), pageCaption, redirectUrl);

        public void SetInProgressInputParameters(InputParameters inputParameters) => v2.SetInProgressInputParameters(ToV2(inputParameters));

        public string GetInteractiveUrl(InputParameters inputParameters, string pageCaption, string redirectUrl) => v2.GetInteractiveUrl(ToV2(inputParameters), pageCaption, redirectUrl);

        public ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail) =>
            Copy<ConfigurationSummary>(v2.FinishInteractiveConfiguration(ToV2(application), ToV2(headerDetail)));

        public string ExecuteExtension(Application application, string extensionName, string[] parameters) => v2.ExecuteExtension(ToV2(application), extensionName, parameters);

        public string ExportConfiguration(Application application, HeaderDetail headerDetail) => v2.ExportConfiguration(ToV2(application), ToV2(headerDetail));

        public ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail) =>
            Copy<ConfigurationSummary>(v2.ImportConfiguration(ToV2(application), sourceConfigurationXml, ToV2(targetHeaderDetail)));

        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType) => v2.QueueConfiguration(ToV2(inputParameters), queueConfigurationType);

        public QueueStatus GetQueuedStatus(Application application, string requestId) => Copy<QueueStatus>(v2.GetQueuedStatus(ToV2(application), requestId));

        public void SetMfgTemplate(Application application, string templateName, IList<MfgTemplateAttribute> attributes) =>
            v2.SetMfgTemplate(ToV2(application), templateName, Copy<IList<V2.MfgTemplateAttribute>>(attributes));

        public void SetIntegrationTemplate(Application application, string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes) =>
            v2.SetIntegrationTemplate(ToV2(application), templateName, templateDescription, Copy<IList<V2.IntegrationTemplateAttribute>>(attributes));

        public void DeleteIntegrationTemplate(Application application, string templateName) => v2.DeleteIntegrationTemplate(ToV2(application), templateName);

        public IList<IntegrationOutputDto> LoadIntegrationOutputData(Application application, HeaderDetail headerDetail, string templateId) =>
            Copy<IList<IntegrationOutputDto>>(v2.LoadIntegrationOutputData(ToV2(application), ToV2(headerDetail), templateId));

        public IList<BomComponentDto> LoadMfgData(Application application, HeaderDetail headerDetail) => Copy<IList<BomComponentDto>>(v2.LoadMfgData(ToV2(application), ToV2(headerDetail)));

        public void SetPredefinedComponentAttribute(Application application, PredefinedComponentAttribute attribute) =>
            v2.SetPredefinedComponentAttribute(ToV2(application), Copy<V2.PredefinedComponentAttribute>(attribute));

        public void DeletePredefinedComponentAttribute(Application application, string name) => v2.DeletePredefinedComponentAttribute(ToV2(application), name);

        public IList<ComponentDto> LoadComponentData(Application application, HeaderDetail headerDetail) => Copy<IList<ComponentDto>>(v2.LoadComponentData(ToV2(application), ToV2(headerDetail)));

        public IList<PageDto> LoadUIData(Application application, HeaderDetail headerDetail) => Copy<IList<PageDto>>(v2.LoadUIData(ToV2(application), ToV2(headerDetail)));

        public InputParameters LoadInprogressInputParameters(Application contractApplication, HeaderDetail headerDetail) =>
            Copy<InputParameters>(v2.LoadInprogressInputParameters(ToV2(contractApplication), ToV2(headerDetail)));

        public IList<string> GetApplications(Application contractApplication) => v2.GetApplications(ToV2(contractApplication));

        public bool Exists(Application contractApplication, string headerId, string detailId) => v2.Exists(ToV2(contractApplication), headerId, detailId);
    }
}
