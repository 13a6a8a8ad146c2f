// Stand-in for the configurator web service that LORVATRA (011) calls, NOT the real configurator:
// module "configurator", V2 contract Dorveren.Configurator.ServiceContract.V2.IProductConfigurator on
// http://127.0.0.1:8792/v2/ProductConfigurator.svc with LORVATRA's default binding (as V1). It maps
// the contract onto the state shared with V1 and V3 (ConfiguratorState.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorveren.Configurator.ServiceContract.V2;
using Dorveren.Configurator.ServiceContract.V2.OutputData;

namespace StandInServers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class ConfiguratorV2StandIn : IProductConfigurator
    {
        readonly ConfiguratorState state;

        public ConfiguratorV2StandIn(ConfiguratorState state)
        {
            this.state = state;
        }

        static T Parse<T>(string name, T fallback) where T : struct => Enum.TryParse(name, out T value) ? value : fallback;

        internal static ConfigInput In(InputParameters input) => new ConfigInput
        {
            Instance = input.Application?.Instance,
            Application = input.Application?.Name,
            PartNamespace = input.Part?.Namespace,
            PartNumber = input.Part?.Name,
            Profile = input.Profile,
            Mode = input.Mode.ToString(),
            VariantKey = input.VariantKey,
            HeaderId = input.HeaderDetail?.HeaderId,
            DetailId = input.HeaderDetail?.DetailId,
            SourceHeaderId = input.SourceHeaderDetail?.HeaderId,
            SourceDetailId = input.SourceHeaderDetail?.DetailId,
            IntegrationParameters = (input.IntegrationParameters ?? new IntegrationParameter[0]).Select(p => new ConfigValue { Name = p.Name, Type = p.Type.ToString(), Value = p.IsNull ? null : p.SimpleValue }).ToList(),
            RapidOptions = (input.RapidOptions ?? new RapidOption[0]).Select(o => new ConfigValue { Name = o.VariableName, Value = o.ValueExpression }).ToList(),
        };

        internal static InputParameters Out(ConfigInput input) => input == null ? null : new InputParameters
        {
            Application = new Application { Instance = input.Instance, Name = input.Application },
            Part = new Part { Namespace = input.PartNamespace, Name = input.PartNumber },
            Profile = input.Profile,
            Mode = Parse(input.Mode, ConfigurationMode.InteractiveRuleset),
            VariantKey = input.VariantKey,
            HeaderDetail = new HeaderDetail { HeaderId = input.HeaderId, DetailId = input.DetailId },
            SourceHeaderDetail = new HeaderDetail { HeaderId = input.SourceHeaderId, DetailId = input.SourceDetailId },
            IntegrationParameters = input.IntegrationParameters.Select(p => new IntegrationParameter { Name = p.Name, Type = Parse(p.Type, DataType.String), IsNull = p.Value == null, SimpleValue = p.Value }).ToArray(),
            RapidOptions = input.RapidOptions.Select(o => new RapidOption { VariableName = o.Name, ValueExpression = o.Value ?? "" }).ToArray(),
        };

        internal static ConfigurationSummary Summary(Configured configured) => configured == null ? null : new ConfigurationSummary
        {
            HeaderId = configured.Input.HeaderId,
            DetailId = configured.Input.DetailId,
            Message = configured.Message ?? "",
            VariantKey = configured.Input.VariantKey,
            Result = Parse(configured.Result, ConfigurationResult.Error),
            InputParameters = Out(configured.Input),
            CommitParameters = configured.CommitParameters.Select(p => new CommitParameter { Name = p.Name, Type = Parse(p.Type, DataType.String), IsNull = p.Value == null, SimpleValue = p.Value, ValueElements = new CommitParameter[0] }).ToArray(),
            SummaryDetails = configured.Details.Where(d => d.Type == "Summary").Select((d, i) => new SummaryDetail { PrintSequence = i + 1, PrintCode = d.Code, Description = d.Description, Value = d.Value }).ToArray(),
            PricingDetails = configured.Details.Where(d => d.Type == "Pricing").Select((d, i) => new Detail { PrintSequence = i + 1, DetailSequence = i + 1, PrintCode = d.Code, Description = d.Description, Type = DetailType.Pricing, DataType = DataType.Number, SimpleValue = d.Value }).ToArray(),
            OrderDetails = new Detail[0],
            ProofingDetails = new Detail[0],
            Content = configured.Content.ToArray(),
        };

        // Ids: configuration n, its component c n*1000+c, the component's attribute a (n*1000+c)*100+a.
        static long ComponentId(Configured configured, int index) => configured.Id * 1000 + index + 1;

        static List<ComponentDto> Components(Configured configured) => configured.Components.Select((component, c) => new ComponentDto
        {
            Id = ComponentId(configured, c),
            ComponentSequence = c + 1,
            Namespace = configured.Input.PartNamespace,
            ComponentName = component.Name,
            RulesetName = configured.Input.PartNumber,
            ComponentAttributes = component.Attributes.Select((attribute, a) => new ComponentAttributeDto { Id = ComponentId(configured, c) * 100 + a + 1, ComponentId = ComponentId(configured, c), Name = attribute.Name, DataType = Parse(attribute.Type, DataType.String), Value = attribute.Value }).ToList(),
        }).ToList();

        List<BomComponentDto> Bom(Configured configured) => state.Bom(configured).Select((component, c) => new BomComponentDto
        {
            Id = ComponentId(configured, c),
            ComponentName = component.Name,
            IsComponent = true,
            Attributes = component.Attributes.Select((attribute, a) => new AttributeDto { Id = ComponentId(configured, c) * 100 + a + 1, ParentId = ComponentId(configured, c), Name = attribute.Name, DataType = Parse(attribute.Type, DataType.String), Value = attribute.Value }).ToList(),
        }).ToList();

        /// <summary>The input's pages: one page for the part, a screen per component, an option per rapid option the component read.</summary>
        static List<PageDto> Pages(Configured configured) => new List<PageDto>
        {
            new PageDto
            {
                Id = configured.Id,
                Number = 1,
                Caption = configured.Input.PartNumber,
                Screens = configured.Components.Select((component, c) => new ScreenDto
                {
                    Id = ComponentId(configured, c),
                    PageId = configured.Id,
                    Title = component.Name,
                    Description = component.Name,
                    ShowTitle = true,
                    Visible = true,
                    Sequence = c + 1,
                    ScreenOptions = component.Attributes.Select((attribute, a) => new { attribute, a }).Where(o => o.attribute.Option != null).Select(o => new ScreenOptionDto
                    {
                        Id = ComponentId(configured, c) * 100 + o.a + 1,
                        ScreenId = ComponentId(configured, c),
                        Visible = true,
                        PrintCode = o.attribute.Option,
                        DataType = Parse(o.attribute.Type, DataType.String),
                        Caption = o.attribute.Name,
                        ValueDescription = o.attribute.Value,
                        Sequence = o.a + 1,
                        ComponentAttributeId = ComponentId(configured, c) * 100 + o.a + 1,
                    }).ToList(),
                }).ToList(),
            },
        };

        List<IntegrationOutputDto> Integration(Configured configured, string templateName) => state.IntegrationOutputs(configured, templateName).Select((output, i) => new IntegrationOutputDto
        {
            Id = configured.Id * 1000 + i + 1,
            TemplateName = output.Item1,
            IntegrationOutputId = output.Item2,
            Attributes = output.Item3.Select(v => new IntegrationOutputAttributeDto { Name = v.Name, DataType = Parse(v.Type, DataType.String), Value = v.Value, Attributes = new List<IntegrationOutputAttributeDto>() }).ToList(),
        }).ToList();

        ConfigurationDto Dto(Configured configured) => configured == null ? null : new ConfigurationDto
        {
            Id = configured.Id,
            HeaderId = configured.Input.HeaderId,
            ConfigurationId = configured.Input.DetailId,
            ResourceLinkRoot = state.FilesUrl,
            InputParametersXml = ConfiguratorState.ToXml(configured.Input),
            Components = Components(configured),
            BomComponents = Bom(configured),
            Pages = Pages(configured),
            IntegrationOutputs = Integration(configured, null),
        };

        Configured Load(Application application, HeaderDetail headerDetail) => state.Load(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId);

        static ConfigTemplate Template(string kind, Application application, string name, string description, IEnumerable<ConfigValue> attributes) =>
            new ConfigTemplate { Kind = kind, Instance = application.Instance, Application = application.Name, Name = name, Description = description, Attributes = attributes.ToList() };

        public ConfigurationSummary Configure(InputParameters inputParameters) => Summary(state.Commit(In(inputParameters)));

        public void BeginConfigure(InputParameters inputParameters) => state.BeginConfigure(In(inputParameters));

        public void BeginConfigureMany(IList<InputParameters> inputParameters)
        {
            foreach (var input in inputParameters)
                state.BeginConfigure(In(input));
        }

        public ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails) =>
            state.TakeCompleted(application.Instance, application.Name, (headerDetails ?? new HeaderDetail[0]).Select(hd => Tuple.Create(hd.HeaderId, hd.DetailId))).Select(Summary).ToArray();

        public ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail) => Summary(Load(application, headerDetail));

        public ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId) =>
            state.LoadAll(application.Instance, application.Name, headerId).Select(Summary).ToArray();

        public ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail) => Dto(Load(application, headerDetail));

        public FileContentDto GetContent(Application application, string url)
        {
            var file = state.Content(url);
            return file == null ? null : new FileContentDto { Filename = file.Item1, Blob = file.Item2 };
        }

        public FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail)
        {
            var configured = Load(application, headerDetail);
            return configured == null ? new FileContentDto[0] : state.Drawing(configured).Select(f => new FileContentDto { Filename = f.Item1, Blob = f.Item2 }).ToArray();
        }

        public ConfigurationSummary CopyConfiguration(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget) =>
            Summary(state.Copy(application.Instance, application.Name, source.HeaderId, source.DetailId, target.HeaderId, target.DetailId, deleteSource, overwriteTarget));

        public ConfigurationSummary[] CopyAllConfigurations(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget) =>
            state.CopyAll(application.Instance, application.Name, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget).Select(Summary).ToArray();

        public void DeleteConfiguration(Application application, HeaderDetail headerDetail) => state.Delete(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId);

        public void DeleteAllConfigurations(Application application, string headerId) => state.DeleteAll(application.Instance, application.Name, headerId);

        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl) =>
            state.PrepareInteractive(In(inputParameters), redirectUrl);

        public void SetInProgressInputParameters(InputParameters inputParameters) => state.SetInProgress(In(inputParameters));

        public string GetInteractiveUrl(InputParameters inputParameters, string pageCaption, string redirectUrl) => state.InteractiveUrl(In(inputParameters), redirectUrl);

        public ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail) =>
            Summary(state.FinishInteractive(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId));

        public string ExecuteExtension(Application application, string extensionName, string[] parameters) =>
            state.ExecuteExtension(application.Instance, application.Name, extensionName, parameters).GetXml();

        public string ExportConfiguration(Application application, HeaderDetail headerDetail) =>
            state.Export(application.Instance, application.Name, headerDetail.HeaderId, headerDetail.DetailId);

        public ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail) =>
            Summary(state.Import(application.Instance, application.Name, sourceConfigurationXml, targetHeaderDetail.HeaderId, targetHeaderDetail.DetailId));

        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType) => state.Queue(In(inputParameters));

        public QueueStatus GetQueuedStatus(Application application, string requestId) =>
            Parse(state.QueueStatus(application.Instance, application.Name, requestId), QueueStatus.NotFound);

        public void SetMfgTemplate(Application application, string templateName, IList<MfgTemplateAttribute> attributes) =>
            state.SetTemplate(Template("Mfg", application, templateName, null, attributes.Select(a => new ConfigValue { Name = a.Name, Type = a.DataType.ToString(), Value = a.DefaultValue })));

        public void SetIntegrationTemplate(Application application, string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes) =>
            state.SetTemplate(Template("Integration", application, templateName, templateDescription, attributes.Select(a => new ConfigValue { Name = a.Name, Type = a.DataType.ToString(), Value = a.DefaultValue })));

        public void DeleteIntegrationTemplate(Application application, string templateName) => state.DeleteTemplate("Integration", application.Instance, application.Name, templateName);

        public IList<IntegrationOutputDto> LoadIntegrationOutputData(Application application, HeaderDetail headerDetail, string templateId)
        {
            var configured = Load(application, headerDetail);
            return configured == null ? new List<IntegrationOutputDto>() : Integration(configured, templateId);
        }

        public IList<BomComponentDto> LoadMfgData(Application application, HeaderDetail headerDetail)
        {
            var configured = Load(application, headerDetail);
            return configured == null ? new List<BomComponentDto>() : Bom(configured);
        }

        public void SetPredefinedComponentAttribute(Application application, PredefinedComponentAttribute attribute)
        {
            var predefined = Template("Predefined", application, attribute.Name, attribute.Description, new[] { new ConfigValue { Name = attribute.Name, Type = attribute.DataType.ToString() } });
            predefined.Persist = attribute.PersistToOutput;
            state.SetTemplate(predefined);
        }

        public void DeletePredefinedComponentAttribute(Application application, string name) => state.DeleteTemplate("Predefined", application.Instance, application.Name, name);

        public IList<ComponentDto> LoadComponentData(Application application, HeaderDetail headerDetail)
        {
            var configured = Load(application, headerDetail);
            return configured == null ? new List<ComponentDto>() : Components(configured);
        }

        public IList<PageDto> LoadUIData(Application application, HeaderDetail headerDetail)
        {
            var configured = Load(application, headerDetail);
            return configured == null ? new List<PageDto>() : Pages(configured);
        }

        public InputParameters LoadInprogressInputParameters(Application contractApplication, HeaderDetail headerDetail) =>
            Out(state.LoadInProgress(contractApplication.Instance, contractApplication.Name, headerDetail.HeaderId, headerDetail.DetailId));

        public IList<string> GetApplications(Application contractApplication) => state.Applications(contractApplication.Instance);

        public bool Exists(Application contractApplication, string headerId, string detailId) => state.Exists(contractApplication.Instance, contractApplication.Name, headerId, detailId);
    }
}
