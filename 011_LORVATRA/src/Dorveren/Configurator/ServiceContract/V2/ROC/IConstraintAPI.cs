using System.Collections.Generic;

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
