using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.ObjectModel;


namespace Dorveren.Configurator.ServiceContract.V2
{
    /// <summary>
    /// The namespace and the member names form the serialized contract. Renaming a member or the
    /// namespace changes what is sent over the wire, and both service and clients must agree on it.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum ConfigurationMode
    {
        /// <summary>
        /// With EnumMember and no Value, each member is serialized by its name. Adding members is
        /// visible to peers that only know the older set.
        /// </summary>
        [EnumMember]
        InteractiveRuleset,
        [EnumMember]
        PostConfigurationRuleset,
        [EnumMember]
        Constraints
    }

    /// <summary>
    /// Outcome of a configuration call. Queued and Processing are results reported for work that
    /// has not finished yet, alongside the final results.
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
    /// Value types exchanged with the service. The V3 enum of the same name repeats these eight
    /// names and adds more.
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
    /// The Name given here, not the interface name, is the contract name that generated proxies and
    /// the service endpoint use. Changing it breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace = "http://dorveren.com/pcm/v2", Name = "ProductConfiguratorServiceProxy")]
    public interface IProductConfigurator
    {
        [OperationContract]
        ConfigurationSummary Configure(InputParameters inputParameters);

        /// <summary>
        /// One-way style in shape: returns nothing. Results of this call are not returned from it.
        /// </summary>
        [OperationContract]
        void BeginConfigure(InputParameters inputParameters);

        /// <summary>
        /// Takes a list of input sets in a single call and, like BeginConfigure, returns nothing.
        /// </summary>
        [OperationContract]
        void BeginConfigureMany(IList<InputParameters> inputParameters);

        /// <summary>
        /// Batch lookup that takes an array of header and detail pairs and returns an array of
        /// summaries.
        /// </summary>
        [OperationContract]
        ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails);

        [OperationContract]
        ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail);
        
        [OperationContract]
        ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId);

        [OperationContract]
        OutputData.ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail);

        [OperationContract]
        OutputData.FileContentDto GetContent(Application application, string url);

        [OperationContract]
        OutputData.FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// deleteSource and overwriteTarget control whether the source is removed after copying and
        /// whether an existing target may be replaced.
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

        [OperationContract]
        string ExecuteExtension(Application application, string extensionName, string[] parameters);

        [OperationContract]
        string ExportConfiguration(Application application, HeaderDetail headerDetail);

        [OperationContract]
        ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail);

        /// <summary>
        /// Returns a string, while GetQueuedStatus below takes an application and a requestId and
        /// reports a QueueStatus.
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

        /// <summary>
        /// Parameters here are named contractApplication rather than application. Parameter names
        /// appear in the message, so they must stay as the service defines them.
        /// </summary>
        [OperationContract]
        InputParameters LoadInprogressInputParameters(Application contractApplication, HeaderDetail headerDetail);

        [OperationContract]
        IList<string> GetApplications(Application contractApplication);

        [OperationContract]
        bool Exists(Application contractApplication, string headerId, string detailId);
    }

    /// <summary>
    /// Status values for a queued request. NotFound is a status value in its own right, separate
    /// from Error.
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

namespace Dorveren.Configurator.ServiceContract.V2.ROC
{
    using System.ServiceModel;
    using Dorveren.Configurator.ServiceContract.V2.UI;

    /// <summary>
    /// Constraint based service contract for exposing the ROC actions which alter the current state of the configuration session with constraints decided upon action that is invoked based on execution of the SETEVENT function in the ruleset. This contract is public facing contract and has to be used by consumer apps for invoking configuration SETEVENT through constraint based rulesets.
    /// </summary>
    [ServiceContract(Namespace = "http://dorveren.com/pcm/v2", Name = "ConstraintAPIServiceProxy")]
    public interface IConstraintAPI
    {
        /// <summary>
        /// Initialize a session with the product config engine.
        /// </summary>
        /// <param name="inputParameters">The inputParameters.</param>
        /// <returns>String</returns>
        [OperationContract]
        string Initialize(InputParameters inputParameters);

        /// <summary>
        /// Initialize a session, passing in a SessionID that represents an existing session already initialized with configurator
        /// </summary>
        /// <param name="sessionId">The configurator session id</param>
        /// <param name="inputParameters">The inputParameters.</param>
        /// <returns>String</returns>
        [OperationContract]
        string InitializeWithExistingSession(string sessionId, InputParameters inputParameters);

        /// <summary>
        /// Gets the current culture.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns>CultureInfo.</returns>
        [OperationContract]
        Dorveren.Configurator.ServiceContract.V2.CultureInfo GetCurrentCulture(string sessionId);

        /// <summary>
        /// Gets the current global options.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns>IList&lt;ScreenOption&gt;.</returns>
        [OperationContract]
        IList<ScreenOption> GetCurrentGlobalOptions(string sessionId);

        /// <summary>
        /// Gets the current local options.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns>IList&lt;ScreenOption&gt;.</returns>
        [OperationContract]
        IList<ScreenOption> GetCurrentLocalOptions(string sessionId);

        /// <summary>
        /// Changes the local option.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="screenOptionName">Name of the screen option.</param>
        /// <param name="value">The value.</param>
        /// <returns>IList&lt;ScreenOption&gt;.</returns>
        [OperationContract]
        IList<ScreenOption> ChangeLocalRapidOption(string sessionId, string screenOptionName, string value);

        /// <summary>
        /// Changes the global option.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="screenOptionName">Name of the screen option.</param>
        /// <param name="value">The value.</param>
        /// <returns>IList&lt;ScreenOption&gt;.</returns>
        [OperationContract]
        IList<ScreenOption> ChangeGlobalRapidOption(string sessionId, string screenOptionName, string value);

        /// <summary>
        /// Resets the local options.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns>IList&lt;ScreenOption&gt;.</returns>
        [OperationContract]
        IList<ScreenOption> ResetLocalOptions(string sessionId);

        /// <summary>
        /// Resets the global options.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns>IList&lt;ScreenOption&gt;.</returns>
        [OperationContract]
        IList<ScreenOption> ResetGlobalOptions(string sessionId);

        /// <summary>
        /// Toggles the pin to local option.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="screenOptionName">Name of the screen option.</param>
        [OperationContract]
        void TogglePinToLocalOption(string sessionId, string screenOptionName);

        /// <summary>
        /// Toggles the pin to global option.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="screenOptionName">Name of the screen option.</param>
        [OperationContract]
        void TogglePinToGlobalOption(string sessionId, string screenOptionName);

        /// <summary>
        /// Uses only the session id returned by Initialize or InitializeWithExistingSession, and
        /// returns the configuration summary.
        /// </summary>
        [OperationContract]
        ConfigurationSummary FinishConfiguration(string sessionId);

        [OperationContract]
        void ApplyGlobalDefaults(string sessionId);

        /// <summary>
        /// Takes the names of the screen options to save for the session identified by sessionId.
        /// </summary>
        [OperationContract]
        void SaveSelectedLocalOptions(string sessionId, IList<string> selectedScreenOptionNames);

    }
}

namespace Dorveren.Configurator.ServiceContract.V2.UI
{
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Shared namespace with the other V2 types, so this UI enum travels in the same XML namespace
    /// as the main contract.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum AutoContinueMode
    {
        [EnumMember]
        None,
        [EnumMember]
        AutoContinueAndStay,
        [EnumMember]
        AutoContinueAndMove
    }

    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum DetailElementType
    {
        [EnumMember]
        Page,
        [EnumMember]
        Screen,
        [EnumMember]
        ScreenOption,
        [EnumMember]
        DetailTitle,
        [EnumMember]
        OrderDetail,
        [EnumMember]
        PricingDetail,
        [EnumMember]
        DetailBreak
    }

    [ServiceContract(Namespace = "http://dorveren.com/pcm/v2", Name = "ProductConfiguratorUIServiceProxy")]
    public interface IProductConfiguratorUI
    {
        /// <summary>
        /// WrappedRequest means the JSON request body wraps each argument under its parameter name.
        /// Renaming a parameter changes the accepted body. Responses are returned as JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        string InitializeConfiguration(string instanceName, string applicationName, string headerId, string configurationId);

        /// <summary>
        /// The sessionID string returned by InitializeConfiguration identifies the session in this
        /// and the following UI operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        UIData Configure(string sessionID, Dorveren.Configurator.ServiceContract.V2.UI.OptionSelection[] selections);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        void FinalizeConfiguration(string sessionID);        

        /// <summary>
        /// The save and cancel operations below take only the session id and return nothing.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        void SavePartialConfiguration(string sessionID);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        void SaveFullConfiguration(string sessionID);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        void CancelConfiguration(string sessionID);
    }

    /// <summary>
    /// Severity kinds for messages shown to the user. Pause is one of the listed kinds alongside
    /// the severity levels.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v2")]
    public enum MessageType
    {
        [EnumMember]
        Message,
        [EnumMember]
        Critical,
        [EnumMember]
        Warning,
        [EnumMember]
        Error,
        [EnumMember]
        Information,
        [EnumMember]
        Pause
    }

}


namespace Dorveren.Configurator.ServiceContract.V3
{
    /// <summary>
    /// V3 uses its own namespace, so these types can exist alongside the V2 types of the same name
    /// without clashing on the wire.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
    public enum ConfigurationMode
    {
        [EnumMember]
        InteractiveRuleset,
        [EnumMember]
        PostConfigurationRuleset,
        [EnumMember]
        Constraints
    }


    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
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
    /// The first eight members match V2 DataType by name and in the same order. The remaining five
    /// exist only in V3.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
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
        Collection,
        [EnumMember]
        CollectionArray,
        [EnumMember]
        ArrayArray,
        [EnumMember]
        UnassignedArray,
        [EnumMember]
        Unassigned,
        [EnumMember]
        DateTimeArray
    }

    /// <summary>
    /// Same members as V2 DetailType, but in the V3 namespace, so the two types are not
    /// interchangeable when serialized.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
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
}
