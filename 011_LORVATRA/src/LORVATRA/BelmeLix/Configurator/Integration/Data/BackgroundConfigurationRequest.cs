/*
 * Bundles input parameters with a callback for the resulting ConfigurationSummary and an error
 * callback that receives the same inputs and the exception. The constructor stores all three
 * without checks, and nothing can change them afterwards.
 */
using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public class BackgroundConfigurationRequest
    {
        public BackgroundConfigurationRequest(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback)
        {
            InputParameters = inputParameters;
            Callback = callback;
            ErrorCallback = errorCallback;
        }
    
        public InputParameters InputParameters { get; private set; }

        public Action<ConfigurationSummary> Callback { get; private set; }

        public Action<InputParameters, Exception> ErrorCallback { get; private set; }
    }
}
