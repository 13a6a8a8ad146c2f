/*
 * Declares a session-based constraint service contract. Initialize and
 * InitializeWithExistingSession return a string, and every other operation takes a sessionId
 * string as its first argument. The option queries, changes and resets return a list of
 * ScreenOption values, the toggles, saves and ApplyGlobalDefaults return nothing, and
 * FinishConfiguration returns a ConfigurationSummary. No operation here carries WebInvoke.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Dorveren.Configurator.ServiceContract.V3.UI;

namespace Dorveren.Configurator.ServiceContract.V3.ROC
{
    [ServiceContract(Name = "ConstraintAPIServiceProxy", Namespace = "http://dorveren.com/pcm/v3")]
    public interface IConstraintAPI
    {
        [OperationContract]
        string Initialize(InputParameters inputParameters, bool withGlobalOptions);

        [OperationContract]
        string InitializeWithExistingSession(string sessionId, InputParameters inputParameters);

        /// <summary>
        /// System.Globalization is not imported, so CultureInfo resolves from the imported or
        /// enclosing Dorveren namespaces.
        /// </summary>
        [OperationContract]
        CultureInfo GetCurrentCulture(string sessionId);

        [OperationContract]
        IList<ScreenOption> GetCurrentGlobalOptions(string sessionId);

        [OperationContract]
        IList<ScreenOption> GetCurrentLocalOptions(string sessionId);

        /// <summary>
        /// The change operations return a ScreenOption list, so a client can use the reply without
        /// a separate GetCurrent call.
        /// </summary>
        [OperationContract]
        IList<ScreenOption> ChangeLocalRapidOption(string sessionId, string screenOptionName, string value);

        [OperationContract]
        IList<ScreenOption> ChangeGlobalRapidOption(string sessionId, string screenOptionName, string value);

        [OperationContract]
        IList<ScreenOption> ResetLocalOptions(string sessionId);

        [OperationContract]
        IList<ScreenOption> ResetGlobalOptions(string sessionId);

        [OperationContract]
        void TogglePinToLocalOption(string sessionId, string screenOptionName);

        [OperationContract]
        void TogglePinToGlobalOption(string sessionId, string screenOptionName);

        [OperationContract]
        ConfigurationSummary FinishConfiguration(string sessionId);

        [OperationContract]
        void ApplyGlobalDefaults(string sessionId);

        [OperationContract]
        void SaveSelectedLocalOptions(string sessionId, IList<string> selectedScreenOptionNames);
    }
}
