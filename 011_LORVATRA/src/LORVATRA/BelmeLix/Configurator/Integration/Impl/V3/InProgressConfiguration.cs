/*
 * Holds one pending background request for the status listener: its input parameters, both
 * callbacks, its timeout and the UTC time it was created. HeaderId and DetailId read through to
 * InputParameters and serve as the key for matching service results, while HasTimedOut recomputes
 * elapsed time on every read.
 */
using System;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    public class InProgressConfiguration
    {
        public InProgressConfiguration(BackgroundConfigurationRequest backgroundConfigurationRequest, TimeSpan timeout)
        {
            InputParameters = backgroundConfigurationRequest.InputParameters;
            Callback = backgroundConfigurationRequest.Callback;
            ErrorCallback = backgroundConfigurationRequest.ErrorCallback;
            Timeout = timeout;
            // UTC, so a daylight-saving change does not shorten or lengthen the timeout.
            StartTime = DateTime.UtcNow;
        }

        public InputParameters InputParameters { get; private set; }
        public Action<ConfigurationSummary> Callback { get; private set; }
        public Action<InputParameters, Exception> ErrorCallback { get; private set; }
        public TimeSpan Timeout { get; private set; }
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// These read through on every access, so a null InputParameters fails here rather than in
        /// the constructor.
        /// </summary>
        public string HeaderId
        {
            get { return InputParameters.HeaderId; }
        }

        public string DetailId
        {
            get { return InputParameters.DetailId; }
        }

        /// <summary>
        /// Uses strict greater-than: with a 30 s timeout, an entry is not timed out at exactly 30 s
        /// elapsed but is at 30.5 s. A zero timeout trips on the first check after any time has
        /// passed.
        /// </summary>
        public bool HasTimedOut
        {
            get { return DateTime.UtcNow - StartTime > Timeout; }
        }
    }
}
