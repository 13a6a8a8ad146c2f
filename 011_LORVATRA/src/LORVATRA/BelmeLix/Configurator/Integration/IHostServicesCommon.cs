/*
 * Declares the in-process host API for configurations, grouped into runs and storage, queueing,
 * dynamic templates, and output loading. Items are addressed by a header id, optionally with a
 * detail id, and the header-only overloads of Copy and Load return lists. No Dorveren namespace is
 * imported, so types such as ConfigurationSummary, InputParameters and QueueStatus come from the
 * Integration namespaces, not the service contract types of the same names. Runs come synchronous
 * with a returned summary, batched, or with callbacks.
 */
using System.Collections.Generic;
using System.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;

namespace LORVATRA.BelmeLix.Configurator.Integration
{
    public interface IHostServicesCommon
    {

        #region Configuration

        ConfigurationSummary RunBackground(InputParameters inputParameters);

        /// <summary>
        /// The batch form takes BackgroundConfigurationRequest items rather than InputParameters
        /// and returns nothing.
        /// </summary>
        void RunBackground(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests);

        /// <summary>
        /// The errorCallback receives the InputParameters along with the Exception, so a caller
        /// that starts several runs can tell which one failed.
        /// </summary>
        void RunBackground(InputParameters inputParameters, System.Action<ConfigurationSummary> callback, System.Action<InputParameters, System.Exception> errorCallback);

        /// <summary>
        /// Takes the same callback pair as the callback overload of RunBackground, so one set of
        /// handlers can serve both.
        /// </summary>
        void ListenForCompletion(InputParameters inputParameters, System.Action<ConfigurationSummary> callback, System.Action<InputParameters, System.Exception> errorCallback);

        ConfigurationSummary RunPostProcess(InputParameters inputParameters);

        void RunPostProcess(InputParameters inputParameters, System.Action<ConfigurationSummary> callback, System.Action<InputParameters, System.Exception> errorCallback);

        List<ConfigurationSummary> Copy(string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget);

        ConfigurationSummary Copy(string sourceHeaderId, string sourceDetailId, string targetHeaderId, string targetDetailId, bool deleteSource, bool overwriteTarget);

        void Delete(string headerId);

        void Delete(string headerId, string detailId);

        ConfigurationSummary Import(string headerId, string detailId, string configXml);

        string Export(string headerId, string detailId);

        ConfigurationSummary Load(string headerId, string detailId);

        List<ConfigurationSummary> Load(string headerId);

        /// <summary>
        /// Full qualification pins these return types to the Data.Outputs namespace, whatever other
        /// Configuration or FileContent types are in scope.
        /// </summary>
        LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Configuration LoadFullConfiguration(string headerId, string detailId);

        LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent GetContent(string url);

        LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent[] GetDynamicContent(string headerId, string detailId);

        /// <summary>
        /// Returns a DataSet, whereas the service contract's ExecuteExtension returns a string.
        /// </summary>
        DataSet ExecuteExtension(string extensionName, string[] parameters);

        #endregion

        #region Queue

        string QueueBackground(InputParameters inputParameters, string queueConfigurationType);

        /// <summary>
        /// QueueBackground and QueuePostProcess share a signature and both return a string, while
        /// GetQueuedStatus takes a request id string.
        /// </summary>
        string QueuePostProcess(InputParameters inputParameters, string queueConfigurationType);

        QueueStatus GetQueuedStatus(string requestId);

        #endregion

        #region Dynamic Templates

        void SetMfgTemplate(string templateName, IList<MfgTemplateAttribute> attributes);

        void SetIntegrationTemplate(string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes);

        /// <summary>
        /// C# compiles the null default for templateId into each call site, so changing the default
        /// only reaches callers once they are rebuilt.
        /// </summary>
        IList<IntegrationOutput> LoadIntegrationOutputData(string headerId, string detailId, string templateId = null);

        #endregion

        #region Ouputs/Inputs

        IList<BomComponent> LoadMfgData(string headerId, string detailId);
        
        IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Component> LoadComponentData(string headerId, string detailId);

        IList<Page> LoadUIData(string headerId, string detailId);

        void DeleteIntegrationTemplate(string templateName);
        
        /// <summary>
        /// Obsolete without a message or error flag: callers still compile and only get a warning.
        /// </summary>
        [System.Obsolete]
        void DeletePredefinedComponentAttribute(string attributeName);
        
        /// <summary>
        /// Takes name, description, persistToOutput and a DataType as separate arguments, not the
        /// single attribute object the service contract passes.
        /// </summary>
        [System.Obsolete]
        void SetPredefinedComponentAttribute(string name, string description, bool persistToOutput, DataType dataType);

        InputParameters LoadInprogressInputParameters(string headerId, string detailId);

        #endregion

        IList<string> GetApplications();

        bool Exists(string headerId, string detailId);
    }
}
