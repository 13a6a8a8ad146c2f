// Stand-in for the configurator web service that LORVATRA (011) calls, NOT the real configurator:
// module "configurator". V1 contract LORVATRA.Configurator.ServiceContract.IHostIntegrationService
// on http://127.0.0.1:8791/ with LORVATRA's own default binding (its compact Deflate encoder around
// binary encoding, over HTTP); V2 on 8792 and V3 on 8793 with the same binding
// (ConfiguratorV2StandIn.cs, ConfiguratorV3StandIn.cs); configuration pages and content files on
// port 8781. The state (ConfiguratorState.cs) is kept in memory and shared by the contract versions.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.WCF;
using LORVATRA.Configurator.ServiceContract;
using LORVATRA.Configurator.ServiceContract.OutputData;
using static StandInServers.ContractCopy;
using V2 = Dorveren.Configurator.ServiceContract.V2;
using V3 = Dorveren.Configurator.ServiceContract.V3;

namespace StandInServers
{
    public static class ConfiguratorStandIn
    {
        public const string V1Url = "http://127.0.0.1:8791/";
        public const string V2Url = "http://127.0.0.1:8792/v2/ProductConfigurator.svc";
        public const string V3Url = "http://127.0.0.1:8793/v3/ProductConfigurator.svc";

        public static Action Start()
        {
            var state = new ConfiguratorState(XElement.Load(Path.Combine(Program.DataFolder, "configurator", "products.xml")), new FileServer(8781));
            var v1 = new ServiceHost(new ConfiguratorV1StandIn(state));
            v1.AddServiceEndpoint(typeof(IHostIntegrationService), Binding(), V1Url);
            v1.Open();
            var v2 = new ServiceHost(new ConfiguratorV2StandIn(state));
            v2.AddServiceEndpoint(typeof(V2.IProductConfigurator), Binding(), V2Url);
            v2.Open();
            var v3 = new ServiceHost(new ConfiguratorV3StandIn(state));
            v3.AddServiceEndpoint(typeof(V3.IProductConfigurator), Binding(), V3Url);
            v3.Open();
            return () =>
            {
                var factory = new ChannelFactory<IHostIntegrationService>(Binding(), V1Url);
                factory.CreateChannel().LoadAll(new Application { Instance = "StandIn", Name = "SelfCheck" }, "none");
                factory.Close();
                var factoryV2 = new ChannelFactory<V2.IProductConfigurator>(Binding(), V2Url);
                factoryV2.CreateChannel().LoadAllConfigurations(new V2.Application { Instance = "StandIn", Name = "SelfCheck" }, "none");
                factoryV2.Close();
                // Without the sign-in headers: V3 answers with its fault.
                var factoryV3 = new ChannelFactory<V3.IProductConfigurator>(Binding(), V3Url);
                try
                {
                    factoryV3.CreateChannel().LoadAllConfigurations(new V3.Application { Instance = "StandIn", Name = "SelfCheck" }, "none");
                }
                catch (FaultException)
                {
                }
                factoryV3.Abort();
            };
        }

        /// <summary>The binding LORVATRA uses when there is no ConfigService.config, made of its own classes.</summary>
        public static Binding Binding()
        {
            var inner = new BinaryMessageEncodingBindingElement();
            inner.ReaderQuotas.MaxArrayLength = int.MaxValue;
            inner.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var encoding = new CompactMessageEncodingBindingElement(CompressionMethod.Deflate);
            encoding.SetInnerBindingElement(inner);
            return new CustomBinding(encoding, new HttpTransportBindingElement { MaxReceivedMessageSize = int.MaxValue });
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class ConfiguratorV1StandIn : IHostIntegrationService
    {
        readonly ConfiguratorState state;

        public ConfiguratorV1StandIn(ConfiguratorState state)
        {
            this.state = state;
        }

        static T Parse<T>(string name, T fallback) where T : struct => Enum.TryParse(name, out T value) ? value : fallback;

        // The V1 contract's objects have the V2 contract's members, so V2's mapping serves both.
        static ConfigInput In(InputParameters input) => ConfiguratorV2StandIn.In(Copy<V2.InputParameters>(input));

        static InputParameters Out(ConfigInput input) => Copy<InputParameters>(ConfiguratorV2StandIn.Out(input));

        static ConfigurationSummary Summary(Configured configured) => Copy<ConfigurationSummary>(ConfiguratorV2StandIn.Summary(configured));

        ConfigurationDto Dto(Configured configured)
        {
            if (configured == null)
                return null;
            var dto = new ConfigurationDto
            {
                Id = configured.Id,
                HeaderId = configured.Input.HeaderId,
                ConfigurationId = configured.Input.DetailId,
                ResourceLinkRoot = state.FilesUrl,
                InputParametersXml = ConfiguratorState.ToXml(configured.Input),
            };
            foreach (var component in configured.Components)
            {
                var id = configured.Id * 1000 + dto.Components.Count + 1;
                var componentDto = new ComponentDto { Id = id, ComponentSequence = dto.Components.Count + 1, Namespace = configured.Input.PartNamespace, ComponentName = component.Name, RulesetName = configured.Input.PartNumber };
                foreach (var attribute in component.Attributes)
                    componentDto.ComponentAttributes.Add(new ComponentAttributeDto { Id = id * 100 + componentDto.ComponentAttributes.Count + 1, ComponentId = id, Name = attribute.Name, DataType = Parse(attribute.Type, DataType.String), Value = attribute.Value });
                dto.Components.Add(componentDto);
            }
            return dto;
        }

        public ConfigurationSummary Configure(InputParameters inputParameters) => Summary(state.Commit(In(inputParameters)));

        public void BeginConfigure(InputParameters inputParameters) => state.BeginConfigure(In(inputParameters));

        public ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails) =>
            state.TakeCompleted(application.Instance, application.Name, (headerDetails ?? new HeaderDetail[0]).Select(hd => Tuple.Create(hd.HeaderId, hd.DetailId))).Select(Summary).ToArray();

        public ConfigurationSummary Load(Application application, HeaderDetail headerDetail) =>
            Summary(state.Load(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId));

        public ConfigurationSummary[] LoadAll(Application application, string headerId) =>
            state.LoadAll(application.Instance, application.Name, headerId).Select(Summary).ToArray();

        public ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail) =>
            Dto(state.Load(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId));

        public FileContentDto GetContent(Application application, string url)
        {
            var file = state.Content(url);
            return file == null ? null : new FileContentDto { Filename = file.Item1, Blob = file.Item2 };
        }

        public FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail)
        {
            var configured = state.Load(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId);
            return configured == null ? new FileContentDto[0] : state.Drawing(configured).Select(f => new FileContentDto { Filename = f.Item1, Blob = f.Item2 }).ToArray();
        }

        public ConfigurationSummary Copy(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget) =>
            Summary(state.Copy(application.Instance, application.Name, source.HeaderId, source.DetailId, target.HeaderId, target.DetailId, deleteSource, overwriteTarget));

        public ConfigurationSummary[] CopyAll(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget) =>
            state.CopyAll(application.Instance, application.Name, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget).Select(Summary).ToArray();

        public void Delete(Application application, HeaderDetail headerDetail) => state.Delete(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId);

        public void DeleteAll(Application application, string headerId) => state.DeleteAll(application.Instance, application.Name, headerId);

        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl) =>
            state.PrepareInteractive(In(inputParameters), redirectUrl);

        public ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail) =>
            Summary(state.FinishInteractive(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId));

        public DataSet ExecuteExtension(Application application, string extensionName, string[] parameters) =>
            state.ExecuteExtension(application.Instance, application.Name, extensionName, parameters);

        public string Export(Application application, HeaderDetail headerDetail) =>
            state.Export(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId);

        public ConfigurationSummary Import(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail) =>
            Summary(state.Import(application.Instance, application.Name, sourceConfigurationXml, targetHeaderDetail.HeaderId, targetHeaderDetail.DetailId));

        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType) => state.Queue(In(inputParameters));

        public QueueStatus GetQueuedStatus(Application application, string requestId) =>
            Parse(state.QueueStatus(application.Instance, application.Name, requestId), QueueStatus.NotFound);

        public InputParameters LoadInprogressInputParameters(Application application, HeaderDetail headerDetail) =>
            Out(state.LoadInProgress(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId));
    }
}
