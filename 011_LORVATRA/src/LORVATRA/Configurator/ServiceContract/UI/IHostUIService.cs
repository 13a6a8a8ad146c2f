using System.ServiceModel;
using System.Runtime.Serialization;
using System.ServiceModel.Web;
using LORVATRA.Configurator.ServiceContract.OutputData;
using LORVATRA.Configurator.ServiceContract.UI;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    /// <summary>
    /// Specifies whether and how to continue to the next active page.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum AutoContinueMode
    {

        /// <summary>
        /// Do not automatically continue to the next active page.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        /// <summary>
        /// Automatically continue to the next active page without changing activation state.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoContinueAndStay = 1,

        /// <summary>
        /// Automatically continue to the next active page and scroll window to the next active page.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoContinueAndMove = 2
    }

    /// <summary>
    /// The detail element type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum DetailElementType
    {
        /// <summary>
        /// The Page element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Page = 0,

        /// <summary>
        /// The Screen element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Screen = 1,

        /// <summary>
        /// The ScreenOption element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScreenOption = 2,

        /// <summary>
        /// The DetailTitle element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DetailTitle = 3,

        /// <summary>
        /// The OrderDetail element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderDetail = 4,

        /// <summary>
        /// The PricingDetail element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PricingDetail = 5,

        /// <summary>
        /// The DetailBreak element.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DetailBreak = 6
    }

    /// <summary>
    /// The Configurator service contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IHostUIService
    {
        /// <summary>
        /// Initializes configuration and sets up the UI data for add-in usage..
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        /// <param name="applicationName">The application name.</param>
        /// <param name="headerId">The header identifier.</param>
        /// <param name="configurationId">The configuration identifier.</param>
        /// <returns>A string identifier that will be used for the URI associated with the configuration.</returns>

        [System.ServiceModel.Web.WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        string InitializeConfiguration(string instanceName, string applicationName, string headerId, string configurationId);

        /// <summary>
        /// Applies the passed in selections.
        /// </summary>
        /// <param name="sessionID">The sessionID.</param>
        /// <param name="selections">The selections.</param>
        /// <returns>The UIData.</returns>
        [System.ServiceModel.Web.WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        UIData Configure(string sessionID, OptionSelection[] selections);
        
        /// <summary>
        /// Finalizes the configuration.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        [System.ServiceModel.Web.WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        void FinalizeConfiguration(string sessionID);

        /// <summary>
        /// Saves the partial configuration.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        [System.ServiceModel.Web.WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        void SavePartialConfiguration(string sessionID);
        
        /// <summary>
        /// Saves the full configuration.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        [System.ServiceModel.Web.WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        void SaveFullConfiguration(string sessionID);

        /// <summary>
        /// Cancels the configuration.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        [System.ServiceModel.Web.WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest)]
        [System.ServiceModel.OperationContractAttribute()]
        void CancelConfiguration(string sessionID);
    }

    /// <summary>
    /// The priority level of integration message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum MessageType
    {
        /// <summary>
        /// The message is just information.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Message = 0,

        /// <summary>
        /// The message is critical.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 1,

        /// <summary>
        /// The message is a warning.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 2,

        /// <summary>
        /// The message is an error.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 3,

        /// <summary>
        /// The message is information.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 4,

        /// <summary>
        /// The message is a pause.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pause = 5
    }
}
