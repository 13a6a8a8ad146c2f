/*
 * Defines the WCF contract of a product configurator service: the data-contract enums and the
 * operations that clients call. All of them share one XML namespace. Most operations take an
 * Application plus a HeaderDetail or header id to address stored configurations. Configure,
 * BeginConfigure, BeginConfigureMany, QueueConfiguration, PrepareForInteractiveConfiguration,
 * SetInProgressInputParameters and GetInteractiveUrl take InputParameters instead. The contract
 * itself imposes no order on the calls, so begin, queue and interactive flows depend on the
 * implementation behind it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.ObjectModel;


namespace Dorveren.Configurator.ServiceContract.V2
{
    /// <summary>
    /// EnumMember is given no Value, so each member's own name is what goes on the wire. Renaming
    /// or reordering a member therefore changes the contract that existing clients deserialize.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum ConfigurationMode
    {
        [EnumMember]
        InteractiveRuleset,
        [EnumMember]
        PostConfigurationRuleset,
        [EnumMember]
        Constraints
    }

    /// <summary>
    /// Queued and Processing sit beside the terminal outcomes, so a result can describe work that
    /// has not finished yet.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum ConfigurationResult
    {
        [EnumMember]
        Success,
        [EnumMember]
        Error,
        [EnumMember]
        FatalError,
        [EnumMember]
        PartialSave,
        [EnumMember]
        Cancel,
        [EnumMember]
        Queued,
        [EnumMember]
        Processing
    }

    /// <summary>
    /// Scalar kinds each have an array counterpart except DateTime; Collection stands apart from
    /// both groups.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum DataType
    {
        [EnumMember]
        String,
        [EnumMember]
        Number,
        [EnumMember]
        Boolean,
        [EnumMember]
        DateTime,
        [EnumMember]
        StringArray,
        [EnumMember]
        NumberArray,
        [EnumMember]
        BooleanArray,
        [EnumMember]
        Collection
    }

    /// <summary>
    /// Adding a member here changes the published contract, so clients with an older copy of this
    /// enum may fail on the new value.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum DetailType
    {
        [EnumMember]
        Summary,
        [EnumMember]
        Pricing,
        [EnumMember]
        Order,
        [EnumMember]
        Proofing
    }

    /// <summary>
    /// Name overrides the interface name in the published contract, and Namespace matches the enums
    /// so all types sit in one schema.
    /// </summary>
    [ServiceContract(Namespace = "http://dorveren.com/pcm/v2", Name = "ProductConfiguratorServiceProxy")]
    public interface IProductConfigurator
    {
        [OperationContract]
        ConfigurationSummary Configure(InputParameters inputParameters);

        /// <summary>
        /// The method returns void but is not marked IsOneWay, so WCF still sends a reply message
        /// and the caller blocks until it arrives.
        /// </summary>
        [OperationContract]
        void BeginConfigure(InputParameters inputParameters);

        [OperationContract]
        void BeginConfigureMany(IList<InputParameters> inputParameters);

        /// <summary>
        /// Results are requested by passing an array of HeaderDetail values, one for each
        /// configuration begun earlier.
        /// </summary>
        [OperationContract]
        ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails);

        [OperationContract]
        ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail);
        
        [OperationContract]
        ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId);

        [OperationContract]
        OutputData.ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Content is addressed by a URL string rather than by header and detail, unlike the
        /// neighbouring load operations.
        /// </summary>
        [OperationContract]
        OutputData.FileContentDto GetContent(Application application, string url);

        [OperationContract]
        OutputData.FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// The two flags decide whether the source survives the copy and whether an existing target
        /// may be replaced.
        /// </summary>
        [OperationContract]
        ConfigurationSummary CopyConfiguration(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget);

        [OperationContract]
        ConfigurationSummary[] CopyAllConfigurations(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget);

        [OperationContract]
        void DeleteConfiguration(Application application, HeaderDetail headerDetail);

        [OperationContract]
        void DeleteAllConfigurations(Application application, string headerId);

        [OperationContract]
        string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl);

        [OperationContract]
        void SetInProgressInputParameters(InputParameters inputParameters);

        [OperationContract]
        string GetInteractiveUrl(InputParameters inputParameters, string pageCaption, string redirectUrl);

        [OperationContract]
        ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Parameters and result are plain strings, so any structure in them is left to the named
        /// extension to interpret.
        /// </summary>
        [OperationContract]
        string ExecuteExtension(Application application, string extensionName, string[] parameters);

        [OperationContract]
        string ExportConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// The XML passed in is a string of the same type that ExportConfiguration returns, so
        /// output from one can be fed to the other.
        /// </summary>
        [OperationContract]
        ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail);

        /// <summary>
        /// The string returned has the same type as the requestId that GetQueuedStatus takes.
        /// </summary>
        [OperationContract]
        string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType);

        [OperationContract]
        QueueStatus GetQueuedStatus(Application application, string requestId);

        [OperationContract]
        void SetMfgTemplate(Application application, string templateName, IList<MfgTemplateAttribute> attributes);

        [OperationContract]
        void SetIntegrationTemplate(Application application, string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes);

        [OperationContract]
        void DeleteIntegrationTemplate(Application application, string templateName);

        [OperationContract]
        IList<OutputData.IntegrationOutputDto> LoadIntegrationOutputData(Application application, HeaderDetail headerDetail, string templateId);

        [OperationContract]
        IList<OutputData.BomComponentDto> LoadMfgData(Application application, HeaderDetail headerDetail);

        [OperationContract]
        void SetPredefinedComponentAttribute(Application application, PredefinedComponentAttribute attribute);

        [OperationContract]
        void DeletePredefinedComponentAttribute(Application application, string name);

        [OperationContract]
        IList<OutputData.ComponentDto> LoadComponentData(Application application, HeaderDetail headerDetail);

        [OperationContract]
        IList<OutputData.PageDto> LoadUIData(Application application, HeaderDetail headerDetail);

        [OperationContract]
        InputParameters LoadInprogressInputParameters(Application contractApplication, HeaderDetail headerDetail);

        [OperationContract]
        IList<string> GetApplications(Application contractApplication);

        /// <summary>
        /// Takes raw header and detail id strings instead of a HeaderDetail.
        /// </summary>
        [OperationContract]
        bool Exists(Application contractApplication, string headerId, string detailId);
    }

    /// <summary>
    /// NotFound is an ordinary status value, so an unknown request id can be reported without a
    /// fault.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum QueueStatus
    {
        [EnumMember]
        Pending,
        [EnumMember]
        Processing,
        [EnumMember]
        Completed,
        [EnumMember]
        Error,
        [EnumMember]
        OnHold,
        [EnumMember]
        NotFound
    }
}
