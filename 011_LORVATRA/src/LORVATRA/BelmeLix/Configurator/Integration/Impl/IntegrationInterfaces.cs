/*
 * Declares internal interfaces over the Data types. IClientIntegrationService is the working API,
 * covering synchronous, queued and callback-based runs, the interactive page flow, copy, delete,
 * import and export, and loading of outputs and templates. IConfiguratorServiceFactory creates and
 * disposes clients of the IHostIntegrationService contract, and IIntegrationToContractMapper
 * converts between Data types and that contract. IConfigurationStatusListener and the async
 * members deliver results through a success callback or an error callback, each taking a timeout.
 * IInteractiveConfigFormLauncher shows a page either modally or with a completion callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    interface IClientIntegrationService
    {
        ConfigurationSummary Configure(InputParameters inputParameters, TimeSpan timeout);
        ConfigurationSummary Load(string headerId, string detailId);

        Configuration LoadFullConfiguration(string headerId, string detailId);
        FileContent GetContent(String url);
        FileContent[] GetDynamicContent(string headerId, string detailId);
        List<ConfigurationSummary> LoadAll(string headerId);
        ConfigurationSummary Copy(
            string sourceHeaderId,
            string sourceDetailId,
            string targetHeaderId,
            string targetDetailId,
            bool deleteSource,
            bool overwriteTarget);
        List<ConfigurationSummary> CopyAll(
           string sourceHeaderId,
           string targetHeaderId,
           bool deleteSource,
           bool overwriteTarget);

        void Delete(string headerId, string detailId);

        void DeleteAll(string headerId);

        /// <summary>
        /// Interactive runs use several calls here: PrepareForInteractiveConfiguration and
        /// GetInteractiveUrl both take a page caption and redirect URL and return a string, and
        /// FinishInteractiveConfiguration is the one that returns the summary.
        /// </summary>
        string PrepareForInteractiveConfiguration(
            InputParameters inputParameters,
            string pageCaption,
            string redirectUrl);
        void SetInProgressInputParameters(InputParameters inputParameters);
        string GetInteractiveUrl(string headerId, string detailId, string pageCaption, string redirectUrl);
        ConfigurationSummary FinishInteractiveConfiguration(string headerId, string detailId);

        DataSet ExecuteExtension(string extensionName, string[] parameters);
        string Export(string headerId, string detailId);
        ConfigurationSummary Import(string targetHeaderId, string targetDetailId, string sourceConfigurationXml);

        /// <summary>
        /// Reports through callbacks instead of a return value; the error callback receives the
        /// InputParameters together with the Exception, so the caller can tell which request
        /// failed.
        /// </summary>
        void ConfigureAsync(
            InputParameters inputParameters,
            Action<ConfigurationSummary> callback,
            Action<InputParameters, Exception> errorCallback,
            TimeSpan timeout);

        /// <summary>
        /// Batch overload: takes a list of BackgroundConfigurationRequest items and has no callback
        /// parameters of its own.
        /// </summary>
        void ConfigureAsync(
            IList<BackgroundConfigurationRequest> backgroundConfigurationRequest,
            TimeSpan timeout);

        string QueueConfiguration(
            InputParameters inputParameters,
            string queueConfigurationType);

        QueueStatus GetQueuedStatus(string requestId);

        void ListenForCompletion(
            InputParameters inputParameters,
            Action<ConfigurationSummary> callback,
            Action<InputParameters, Exception> errorCallback,
            TimeSpan timeout);

        void SetMfgTemplate(string templateName, IList<MfgTemplateAttribute> attributes);

        void SetIntegrationTemplate(string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes);

        void DeleteIntegrationTemplate(string templateName);

        IList<IntegrationOutput> LoadIntegrationOutputData(
            string headerId, string detailId, string templateId);

        IList<BomComponent> LoadMfgData(string headerId, string detailId);

        void SetPredefinedComponentAttribute(PredefinedComponentAttribute attribute);

        void DeletePredefinedComponentAttribute(string name);

        IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Component> LoadComponentData(
             string headerId, string detailId);

        IList<Page> LoadUIData(string headerId, string detailId);

        InputParameters LoadInprogressInputParameters(string headerId, string detailId);

        IList<string> GetApplications();

        bool Exists(string headerId, string detailId);
    }

    public interface IConfigurationStatusListener
    {
        void Listen(InputParameters inputParameters,
            Action<ConfigurationSummary> callback,
            Action<InputParameters, Exception> errorCallback,
            TimeSpan timeout);

        /// <summary>
        /// Checks by header and detail id rather than by an InputParameters object.
        /// </summary>
        bool IsListeningTo(string headerId, string detailId);

        void Listen(
            IList<BackgroundConfigurationRequest> backgroundConfigurationRequests,
            TimeSpan timeout);
    }

    interface IInteractiveConfigFormLauncher
    {
        void LaunchModal(string url, string pageCaption);

        void LaunchNonModal(string url, string pageCaption, Action callback);

        string CloseFormRedirectUrl { get; }
    }

    /// <summary>
    /// Contract service clients are both created and disposed through the factory. The factory also
    /// exposes an Application, the type from which ToContract reads Model and ApplicationId.
    /// </summary>
    public interface IConfiguratorServiceFactory
    {
        LORVATRA.Configurator.ServiceContract.IHostIntegrationService Create();

        Application Application { get; }

        void Dispose(LORVATRA.Configurator.ServiceContract.IHostIntegrationService service);
    }

    /// <summary>
    /// In the shown implementation each ToIntegration overload returns null for a null argument,
    /// except the QueueStatus one, which throws on a value it does not map.
    /// </summary>
    public interface IIntegrationToContractMapper
    {
        InputParameters ToIntegration(LORVATRA.Configurator.ServiceContract.InputParameters contractInputParams);
        LORVATRA.Configurator.ServiceContract.InputParameters ToContract(Application application, InputParameters inputParams);
        ConfigurationSummary ToIntegration(LORVATRA.Configurator.ServiceContract.ConfigurationSummary configurationSummary);
        Configuration ToIntegration(LORVATRA.Configurator.ServiceContract.OutputData.ConfigurationDto configurationDto);
        FileContent ToIntegration(LORVATRA.Configurator.ServiceContract.OutputData.FileContentDto fileContentDto);
        FileContent[] ToIntegration(LORVATRA.Configurator.ServiceContract.OutputData.FileContentDto[] fileContentDto);
        QueueStatus ToIntegration(LORVATRA.Configurator.ServiceContract.QueueStatus queueStatus);
    }
}
