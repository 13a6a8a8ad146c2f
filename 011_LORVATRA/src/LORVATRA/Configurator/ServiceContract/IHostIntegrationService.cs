using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using LORVATRA.Configurator.ServiceContract.OutputData;
using LORVATRA.Configurator.ServiceContract.UI;
namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Specifies the exact configuration operation to perform.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ConfigurationMode
    {
        /// <summary>
        /// Configure with rules in Ruleset with StageType of Interactive.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InteractiveRuleset = 0,
        /// <summary>
        /// Configure with rules in Ruleset in all StageTypes.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostConfigurationRuleset = 1,

        /// <summary>
        /// Configure with Constraints that have been added outside of a Ruleset script.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Constraints = 2,
    }

    /// <summary>
    /// Status of the configuration result.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum ConfigurationResult
    {
        /// <summary>
        /// The configuration completed successfully.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,

        /// <summary>
        /// The configuration encountered errors that may or may not have stopped configuration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,

        /// <summary>
        /// There was a fatal error and configuration could not proceed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FatalError = 2,

        /// <summary>
        /// The configuration was saved in a partial state.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialSave = 3,

        /// <summary>
        /// The configuration was cancelled.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancel = 4,

        /// <summary>
        /// The configuration was queued for processing but the processing has not yet completed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Queued = 5,

        /// <summary>
        /// The configuration is being processed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 6
    }

    /// <summary>
    /// The data type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum DataType
    {
        /// <summary>
        /// The String data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 0,

        /// <summary>
        /// The Number data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Number = 1,

        /// <summary>
        /// The Boolean data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boolean = 2,

        /// <summary>
        /// The DateTime data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime = 3,

        /// <summary>
        /// The array of Strings data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StringArray = 4,

        /// <summary>
        /// The array of Numbers data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NumberArray = 5,

        /// <summary>
        /// The array of Booleans data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BooleanArray = 6,

        /// <summary>
        /// The collection of attributes data type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collection = 7
    }

    /// <summary>
    /// The type of details to load.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum DetailType
    {
        /// <summary>
        /// Load only details of type Summary (i.e. not highlighted).
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Summary = 0,

        /// <summary>
        /// Load only details of type Pricing.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pricing = 1,

        /// <summary>
        /// Load only details of type Order.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Order = 2,

        /// <summary>
        /// Load only details of type Proofing.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Proofing = 3
    }

    /// <summary>
    /// WCF Service Contract/Interface that Configurator consumers should use for all services.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IHostIntegrationService
    {
        /// <summary>
        /// Runs the Configurator interactively.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        /// <returns>The ConfigurationSummary</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary Configure(InputParameters inputParameters);

        /// <summary>
        /// Runs the Configurator interactively.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        [System.ServiceModel.OperationContractAttribute()]
        void BeginConfigure(InputParameters inputParameters);

        /// <summary>
        /// Gets the completed configurations.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetails">The header details.</param>
        /// <returns>The ConfigurationSummary</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails);
        
        /// <summary>
        /// Loads the specified configuration.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        /// <returns>The ConfigurationSummary</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary Load(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Loads all configurations associated with the specified header.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerId">The header identifier.</param>
        /// <returns>The ConfigurationSummary</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary[] LoadAll(Application application, string headerId);

        /// <summary>
        /// Loads the full configuration.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        /// <returns>The configuration.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Gets (or generates) the content for configured components.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="url">The url.</param>
        /// <returns>The content</returns>
        [System.ServiceModel.OperationContractAttribute()]
        FileContentDto GetContent(Application application, string url);

        /// <summary>
        /// Generates the dynamic content.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        /// <returns>The file content.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Copies the specified configuration.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        /// <param name="deleteSource">if set to <c>true</c> [delete source].</param>
        /// <param name="overwriteTarget">if set to <c>true</c> [overwrite target].</param>
        /// <returns>The ConfigurationSummary</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary Copy(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget);

        /// <summary>
        /// Copies all configurations from one header to another.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="sourceHeaderId">The source header identifier.</param>
        /// <param name="targetHeaderId">The target header identifier.</param>
        /// <param name="deleteSource">if set to <c>true</c> [delete source].</param>
        /// <param name="overwriteTarget">if set to <c>true</c> [overwrite target].</param>
        /// <returns>The ConfigurationSummary</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary[] CopyAll(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget);

        /// <summary>
        /// Deletes the specified configuration.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        [System.ServiceModel.OperationContractAttribute()]
        void Delete(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Deletes all configurations associated with the specified header.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerId">The header identifier.</param>
        [System.ServiceModel.OperationContractAttribute()]
        void DeleteAll(Application application, string headerId);

        /// <summary>
        /// Prepares for interactive configuration.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <param name="redirectUrl">The redirect URL.</param>
        /// <returns>The url of the confoiguration page.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl);

        /// <summary>
        /// Finishes the interactive configuration.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        /// <returns>The ConfigurationSummary.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Executes the extension.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="extensionName">Name of the extension.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>The results of the extension.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        System.Data.DataSet ExecuteExtension(Application application, string extensionName, string[] parameters);

        /// <summary>
        /// Exports the configuration to XML.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        /// <returns>The XML representation of the configuration</returns>
        [System.ServiceModel.OperationContractAttribute()]
        string Export(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Imports the specified configuration from XML.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="sourceConfigurationXml">The source configuration XML.</param>
        /// <param name="targetHeaderDetail">The target header detail.</param>
        /// <returns>The configuration summary.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        ConfigurationSummary Import(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail);

        /// <summary>
        /// Queues the up configuration.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="queueConfigurationType">Type of the queue configuration.</param>
        /// <returns>string</returns>
        [System.ServiceModel.OperationContractAttribute()]
        string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType);

        /// <summary>
        /// Gets the queued status based on key pair.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="requestId">Request id</param>
        /// <returns>QueueStatus</returns>
        [System.ServiceModel.OperationContractAttribute()]
        QueueStatus GetQueuedStatus(Application application, string requestId);

        /// <summary>
        /// Loads the inprogress input parameters.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="headerDetail">The header detail.</param>
        /// <returns>Inprogress input parameters.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        InputParameters LoadInprogressInputParameters(Application application, HeaderDetail headerDetail);
    }

    /// <summary>
    /// The queue status.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum QueueStatus
    {
        /// <summary>
        /// Is pending.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 0,
        /// <summary>
        /// Is processing.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 1,
        /// <summary>
        /// Is completed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 2,
        /// <summary>
        /// has Error.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 3,
        /// <summary>
        /// is on Hold.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnHold = 4,
        /// <summary>
        /// is not Found.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 5
    }
}
