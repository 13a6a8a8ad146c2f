/*
 * Declares the JSON-facing UI configuration contract plus enums for its data contracts.
 * InitializeConfiguration is the only operation returning a string, and every other operation
 * takes a sessionID string. Configure returns UIData for an array of OptionSelection values, while
 * finalize, save and cancel return nothing. Each operation is a POST with a wrapped request and a
 * JSON response and sets no UriTemplate, so WCF uses the method name as its path.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
    [ServiceContract(Name = "ProductConfiguratorUIServiceProxy", Namespace = "http://dorveren.com/pcm/v3")]
    public interface IProductConfiguratorUI
    {
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        string InitializeConfiguration(string instanceName, string applicationName, string headerId, string configurationId);

        /// <summary>
        /// With the wrapped body a request looks like an object with members sessionID and
        /// selections. The member names are the C# parameter names, including the capital ID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        UIData Configure(string sessionID, OptionSelection[] selections);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Json)]
        void FinalizeConfiguration(string sessionID);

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

    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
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

    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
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

    /// <summary>
    /// Unlike the other enums here, AutoContinueMode sits in the v2 contract namespace, so its
    /// serialized type name is qualified by v2, and moving it to v3 would change its wire identity.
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
}
