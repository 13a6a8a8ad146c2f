/*
 * Defines the version 3 configurator service contract, published as
 * ProductConfiguratorServiceProxy, and the QueueStatus values it returns. Configure,
 * BeginConfigure and BeginConfigureMany carry only OperationContract. Every other operation also
 * carries a WebInvoke that maps it to an HTTP POST with a wrapped request body and a UriTemplate
 * equal to the method name. Most operations pick their target with an Application plus a
 * HeaderDetail or a header id string. The interactive and queue operations start from
 * InputParameters instead.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using Dorveren.Configurator.ServiceContract.V3.OutputData;

namespace Dorveren.Configurator.ServiceContract.V3
{
    /// <summary>
    /// WSDL and generated client proxies see the Name and Namespace set here, not the C# interface
    /// name, so changing either breaks existing clients even if the interface keeps its name.
    /// </summary>
    [ServiceContract(Name = "ProductConfiguratorServiceProxy", Namespace = "http://dorveren.com/pcm/v3")]
    public interface IProductConfigurator
    {
        /// <summary>
        /// Returns the ConfigurationSummary directly. With no WebInvoke it has no explicit
        /// UriTemplate or wrapped body, unlike the operations from GetCompletedConfigurations on.
        /// </summary>
        [OperationContract]
        ConfigurationSummary Configure(InputParameters inputParameters);

        /// <summary>
        /// Void but not marked IsOneWay, so it is still request-reply: the caller waits for a reply
        /// message that carries no result.
        /// </summary>
        [OperationContract]
        void BeginConfigure(InputParameters inputParameters);

        /// <summary>
        /// The whole list of InputParameters travels in one request message, and as with
        /// BeginConfigure only an empty reply comes back.
        /// </summary>
        [OperationContract]
        void BeginConfigureMany(IList<InputParameters> inputParameters);

        /// <summary>
        /// WrappedRequest makes the POST body an object whose members are named after the C#
        /// parameters, here application and headerDetails, so renaming a parameter changes the wire
        /// format. The explicit UriTemplate keeps the path fixed even if the method is renamed.
        /// Both points hold for every WebInvoke operation in this interface.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "GetCompletedConfigurations")]
        ConfigurationSummary[] GetCompletedConfigurations(Application application, HeaderDetail[] headerDetails);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadConfiguration")]
        ConfigurationSummary LoadConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Takes a bare headerId string rather than a HeaderDetail and returns an array, whereas
        /// LoadConfiguration takes one HeaderDetail and returns a single summary.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadAllConfigurations")]
        ConfigurationSummary[] LoadAllConfigurations(Application application, string headerId);

        /// <summary>
        /// Same inputs as LoadConfiguration, but the result is a ConfigurationDto instead of a
        /// ConfigurationSummary.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadFullConfiguration")]
        ConfigurationDto LoadFullConfiguration(Application application, HeaderDetail headerDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "GetContent")]
        FileContentDto GetContent(Application application, string url);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "GetDynamicContent")]
        FileContentDto[] GetDynamicContent(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Source and target are both HeaderDetail values, and the two flags are separate body
        /// members, e.g. a JSON body with members application, source, target, deleteSource false
        /// and overwriteTarget true.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "CopyConfiguration")]
        ConfigurationSummary CopyConfiguration(Application application, HeaderDetail source, HeaderDetail target, bool deleteSource, bool overwriteTarget);

        /// <summary>
        /// Header-level form of CopyConfiguration: plain header id strings in, an array of
        /// summaries out.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "CopyAllConfigurations")]
        ConfigurationSummary[] CopyAllConfigurations(Application application, string sourceHeaderId, string targetHeaderId, bool deleteSource, bool overwriteTarget);

        /// <summary>
        /// Over the web binding a void operation answers with an empty response body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "DeleteConfiguration")]
        void DeleteConfiguration(Application application, HeaderDetail headerDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "DeleteAllConfigurations")]
        void DeleteAllConfigurations(Application application, string headerId);

        /// <summary>
        /// PrepareForInteractiveConfiguration and GetInteractiveUrl have identical parameter lists
        /// and both return a string, so only the method name and UriTemplate tell them apart on the
        /// wire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "PrepareForInteractiveConfiguration")]
        string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "SetInProgressInputParameters")]
        void SetInProgressInputParameters(InputParameters inputParameters);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "GetInteractiveUrl")]
        string GetInteractiveUrl(InputParameters inputParameters, string pageCaption, string redirectUrl);

        /// <summary>
        /// Finishing addresses the configuration by Application and HeaderDetail, not by the
        /// InputParameters the interactive operations above take.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "FinishInteractiveConfiguration")]
        ConfigurationSummary FinishInteractiveConfiguration(Application application, HeaderDetail headerDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "ExecuteExtension")]
        string ExecuteExtension(Application application, string extensionName, string[] parameters);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "ExportConfiguration")]
        string ExportConfiguration(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// Takes its source as a string named sourceConfigurationXml, the same type
        /// ExportConfiguration returns, plus the HeaderDetail to write it to.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "ImportConfiguration")]
        ConfigurationSummary ImportConfiguration(Application application, string sourceConfigurationXml, HeaderDetail targetHeaderDetail);

        /// <summary>
        /// The queue type is a free-form string, not an enum, so the contract does not restrict
        /// which values callers may send.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "QueueConfiguration")]
        string QueueConfiguration(InputParameters inputParameters, string queueConfigurationType);

        /// <summary>
        /// The status comes back as a QueueStatus value, which includes NotFound, so an unknown
        /// request id can be reported as an ordinary result.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "GetQueuedStatus")]
        QueueStatus GetQueuedStatus(Application application, string requestId);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "SetMfgTemplate")]
        void SetMfgTemplate(Application application, string templateName, IList<MfgTemplateAttribute> attributes);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "SetIntegrationTemplate")]
        void SetIntegrationTemplate(Application application, string templateName, string templateDescription, IList<IntegrationTemplateAttribute> attributes);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "DeleteIntegrationTemplate")]
        void DeleteIntegrationTemplate(Application application, string templateName);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadIntegrationOutputData")]
        IList<IntegrationOutputDto> LoadIntegrationOutputData(Application application, HeaderDetail headerDetail, string templateId);
        
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadMfgData")]
        IList<BomComponentDto> LoadMfgData(Application application, HeaderDetail headerDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "SetPredefinedComponentAttribute")]
        void SetPredefinedComponentAttribute(Application application, PredefinedComponentAttribute attribute);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "DeletePredefinedComponentAttribute")]
        void DeletePredefinedComponentAttribute(Application application, string name);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadComponentData")]
        IList<ComponentDto> LoadComponentData(Application application, HeaderDetail headerDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadUIData")]
        IList<PageDto> LoadUIData(Application application, HeaderDetail headerDetail);

        /// <summary>
        /// This operation and the next two name their first parameter contractApplication, so their
        /// wrapped body member is contractApplication rather than application.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "LoadInprogressInputParameters")]
        InputParameters LoadInprogressInputParameters(Application contractApplication, HeaderDetail headerDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "GetApplications")]
        IList<string> GetApplications(Application contractApplication);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "Exists")]
        bool Exists(Application contractApplication, string headerId, string detailId);
    }

    /// <summary>
    /// EnumMember without a Value serializes each member by its name, e.g. OnHold. Renaming a
    /// member breaks clients, while reordering leaves the wire text unchanged.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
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
