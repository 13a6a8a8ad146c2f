/*
 * Gives callers an IProductConfigurator that forwards each contract call over WCF to a remote
 * configurator service, by inheriting ClientBase and passing every argument and result unchanged
 * through its Channel proxy. The class adds no logic or state of its own, so the channel, its
 * binding and its lifetime all belong to the ClientBase base. In this document
 * ClientBaseServiceFactory builds instances with an explicit binding and address, raises each
 * operation's MaxItemsInObjectGraph before any call, and later closes the client, or aborts it
 * when faulted, through a cast back to this class.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Dorveren.Configurator.ServiceContract.V2;
using OutputData = Dorveren.Configurator.ServiceContract.V2.OutputData;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    /// <summary>
    /// Being both the ClientBase and the contract lets callers hold it as IProductConfigurator
    /// while the factory can still reach State, Close and Abort by casting it back.
    /// </summary>
    public class ClientBaseProductConfigurator : ClientBase<IProductConfigurator>, IProductConfigurator
    {

		/// <summary>
		/// With no arguments the base reads this contract's client endpoint from the application's
		/// configuration file, so that file must define one.
		/// </summary>
		public ClientBaseProductConfigurator()
        {
        }

		/// <summary>
		/// Looks up the client endpoint element with this name in the configuration file instead of
		/// relying on the single default one.
		/// </summary>
		public ClientBaseProductConfigurator(string endpointConfigurationName)
			: base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// The configured endpoint supplies binding and behaviours, while the given address string
        /// replaces the address written in the configuration.
        /// </summary>
        public ClientBaseProductConfigurator(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Same as the string overload, but the caller passes a ready EndpointAddress, which may
        /// also carry identity or headers.
        /// </summary>
        public ClientBaseProductConfigurator(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Needs no configuration file at all; ClientBaseServiceFactory uses this overload with a
        /// binding from its provider and the application's service URL.
        /// </summary>
        public ClientBaseProductConfigurator(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public ConfigurationSummary Configure(InputParameters inputParameters)
        {
            // Channel is built from the endpoint description the first time it is read, so
            // behaviour changes such as the factory's item limit must happen before this first
            // call. A communication error here can leave the client Faulted, after which Close
            // throws and only Abort works.
            return Channel.Configure(inputParameters);
        }

        public void BeginConfigure(InputParameters inputParameters)
        {
            // Returns nothing, so a caller sees only exceptions from sending; any later results
            // have to be fetched through the service's other operations.
            Channel.BeginConfigure(inputParameters);
        }

        public void BeginConfigureMany(IList<InputParameters> inputParameters)
        {
            // The list goes across the wire as a single message, so a large list counts against
            // the per-operation object graph limit.
            Channel.BeginConfigureMany(inputParameters);
        }

        public ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails)
        {
            // An empty or null headerDetails array is sent as is; whatever the service does with
            // it is decided on the far side.
            return Channel.GetCompletedConfigurations(application, headerDetails);
        }

        public ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail)
        {
            return Channel.LoadConfiguration(application, headerDetail);
        }

        public ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId)
        {
            return Channel.LoadAllConfigurations(application, headerId);
        }

        public OutputData.ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail)
        {
            return Channel.LoadFullConfiguration(application, headerDetail);
        }

        public OutputData.FileContentDto GetContent(Application application, string url)
        {
            return Channel.GetContent(application, url);
        }

        public OutputData.FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail)
        {
            return Channel.GetDynamicContent(application, headerDetail);
        }

        public ConfigurationSummary CopyConfiguration(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget)
        {
            // Both flags reach the service unchanged; this class does not check them against each
            // other or against the headers.
            return Channel.CopyConfiguration(application, source, target, deleteSource, overwriteTarget);
        }

        public ConfigurationSummary[] CopyAllConfigurations(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget)
        {
            // Header ids are sent as plain strings here, unlike CopyConfiguration, which takes
            // full HeaderDetail objects.
            return Channel.CopyAllConfigurations(application, sourceHeaderId, targetHeaderId, deleteSource, overwriteTarget);
        }

        public void DeleteConfiguration(Application application, HeaderDetail headerDetail)
        {
            Channel.DeleteConfiguration(application, headerDetail);
        }

        public void DeleteAllConfigurations(Application application, string headerId)
        {
            Channel.DeleteAllConfigurations(application, headerId);
        }

        public string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl)
        {
            // The returned string is passed back exactly as the service produced it; this class
            // neither reads nor checks it.
            return Channel.PrepareForInteractiveConfiguration(inputParameters, pageCaption, redirectUrl);
        }

        public void SetInProgressInputParameters(InputParameters inputParameters)
        {
            Channel.SetInProgressInputParameters(inputParameters);
        }

        public string GetInteractiveUrl(InputParameters inputParameters, string pageCaption, string redirectUrl)
        {
            return Channel.GetInteractiveUrl(inputParameters, pageCaption, redirectUrl);
        }

        public ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail)
        {
            return Channel.FinishInteractiveConfiguration(application, headerDetail);
        }

        public string ExecuteExtension(Application application, string extensionName, string[] parameters)
        {
            return Channel.ExecuteExtension(application, extensionName, parameters);
        }

        public string ExportConfiguration(Application application, HeaderDetail headerDetail)
        {
            return Channel.ExportConfiguration(application, headerDetail);
        }

        public ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail)
        {
            // The XML string is not parsed or validated on this side; a malformed document only
            // fails once the service handles it.
            return Channel.ImportConfiguration(application, sourceConfigurationXml, targetHeaderDetail);
        }

        public string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType)
        {
            // The string that comes back can later be given to GetQueuedStatus as its requestId.
            return Channel.QueueConfiguration(inputParameters, queueConfigurationType);
        }

        public QueueStatus GetQueuedStatus(Application application, string requestId)
        {
            return Channel.GetQueuedStatus(application, requestId);
        }

        public void SetMfgTemplate(Application application, string templateName, IList<MfgTemplateAttribute> attributes)
        {
            Channel.SetMfgTemplate(application, templateName, attributes);
        }

        public void SetIntegrationTemplate(Application application, string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes)
        {
            Channel.SetIntegrationTemplate(application, templateName, templateDescription, attributes);
        }

        public void DeleteIntegrationTemplate(Application application, string templateName)
        {
            Channel.DeleteIntegrationTemplate(application, templateName);
        }

        public IList<OutputData.IntegrationOutputDto> LoadIntegrationOutputData(Application application, HeaderDetail headerDetail, string templateId)
        {
            // The result is typed as IList, but the actual collection type comes from the
            // serializer, so callers should not rely on one concrete list class.
            return Channel.LoadIntegrationOutputData(application, headerDetail, templateId);
        }

        public IList<OutputData.BomComponentDto> LoadMfgData(Application application, HeaderDetail headerDetail)
        {
            return Channel.LoadMfgData(application, headerDetail);
        }

        public void SetPredefinedComponentAttribute(Application application, PredefinedComponentAttribute attribute)
        {
            Channel.SetPredefinedComponentAttribute(application, attribute);
        }

        public void DeletePredefinedComponentAttribute(Application application, string name)
        {
            Channel.DeletePredefinedComponentAttribute(application, name);
        }

        public IList<OutputData.ComponentDto> LoadComponentData(Application application, HeaderDetail headerDetail)
        {
            return Channel.LoadComponentData(application, headerDetail);
        }

        public IList<OutputData.PageDto> LoadUIData(Application application, HeaderDetail headerDetail)
        {
            return Channel.LoadUIData(application, headerDetail);
        }

        public InputParameters LoadInprogressInputParameters(Application application, HeaderDetail headerDetail)
        {
            return Channel.LoadInprogressInputParameters(application, headerDetail);
        }

        public IList<string> GetApplications(Application application)
        {
            return Channel.GetApplications(application);
        }

        public bool Exists(Application application, string headerId, string detailId)
        {
            // A service failure surfaces as an exception, never as false, so false only means the
            // service itself reported no match.
            return Channel.Exists(application, headerId, detailId);
        }
    }
}
