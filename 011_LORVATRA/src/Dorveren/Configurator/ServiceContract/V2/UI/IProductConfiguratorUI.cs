using System.Runtime.Serialization;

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
