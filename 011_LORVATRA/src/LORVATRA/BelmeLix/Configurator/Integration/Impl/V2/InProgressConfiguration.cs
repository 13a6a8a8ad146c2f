/*
 * Holds one pending background configuration request: its input parameters, its success and error
 * callbacks, and the moment it was registered. Timeout checks compare the elapsed UTC time with
 * the request's own allowed duration.
 */
using System;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    public class InProgressConfiguration
    {
        public InProgressConfiguration(BackgroundConfigurationRequest backgroundConfigurationRequest, TimeSpan timeout)
        {
            InputParameters = backgroundConfigurationRequest.InputParameters;
            Callback = backgroundConfigurationRequest.Callback;
            ErrorCallback = backgroundConfigurationRequest.ErrorCallback;
            Timeout = timeout;
            // UTC, so a daylight-saving change while waiting does not shift the moment the request
            // counts as timed out.
            StartTime = DateTime.UtcNow;
        }

        public InputParameters InputParameters { get; private set; }
        public Action<ConfigurationSummary> Callback { get; private set; }
        public Action<InputParameters, Exception> ErrorCallback { get; private set; }
        public TimeSpan Timeout { get; private set; }
        public DateTime StartTime { get; private set; }
        /// <summary>
        /// Read through InputParameters on each access, so matching always uses the parameters'
        /// current ids.
        /// </summary>
        public string HeaderId { get { return InputParameters.HeaderId; } }
        public string DetailId { get { return InputParameters.DetailId; } }
        /// <summary>
        /// The comparison is strict. With a 30-second timeout, an entry started at 10:00:00 first
        /// counts as timed out just after 10:00:30. A zero timeout expires on the first check that
        /// sees any elapsed time.
        /// </summary>
        public bool HasTimedOut { get { return DateTime.UtcNow - StartTime > Timeout; } }
    }
}
