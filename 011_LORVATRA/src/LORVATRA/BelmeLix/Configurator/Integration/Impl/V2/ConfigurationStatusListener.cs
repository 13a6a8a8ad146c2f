/*
 * Tracks background configuration requests and polls a V2 configurator service on a single
 * background thread until each one completes, fails or times out. Listen adds a request to a
 * shared pending list and starts the polling thread if none is running. Each pass of the loop
 * sends the header/detail pairs of all pending requests to the service, fires the success or error
 * callback for every summary returned, then expires any request past its timeout. Two locks are
 * used: the pending list is its own lock, and _lock guards only the thread field. A request leaves
 * the list in the same locked step that queues its callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    internal class ConfigurationStatusListener : IConfigurationStatusListener
    {
        /// <summary>
        /// Built once from the factory's application details and sent with every poll.
        /// </summary>
        private readonly Dorveren.Configurator.ServiceContract.V2.Application _contractApplication;
        private readonly List<InProgressConfiguration> _inProgressConfigurations = new List<InProgressConfiguration>();
        private readonly object _lock;
        private readonly IIntegrationToContractMapper _mapper;
        private readonly IConfiguratorServiceFactory _serviceFactory;
        private Thread _pollingThread;

        [Inject]
        public ConfigurationStatusListener(IConfiguratorServiceFactory serviceFactory, IIntegrationToContractMapper mapper)
        {
            _lock = new object();
            _mapper = mapper;
            _serviceFactory = serviceFactory;
            _contractApplication = new Dorveren.Configurator.ServiceContract.V2.Application
            {
                Instance = serviceFactory.Application.Instance,
                Name = serviceFactory.Application.Name
            };
        }

        public void Listen(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
        {
            Listen(new BackgroundConfigurationRequest(inputParameters, callback, errorCallback), timeout);
        }

        public void Listen(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests, TimeSpan timeout)
        {
            foreach (BackgroundConfigurationRequest backgroundConfigurationRequest in backgroundConfigurationRequests)
            {
                Listen(backgroundConfigurationRequest, timeout);
            }
        }

        private void Listen(BackgroundConfigurationRequest backgroundConfigurationRequest, TimeSpan timeout)
        {
            var inProgressConfiguration = new InProgressConfiguration(backgroundConfigurationRequest, timeout);
            // The entry is added before the thread field is checked, which lets the polling loop's
            // final recheck under _lock see it even if the loop is just ending.
            lock (_inProgressConfigurations)
            {
                _inProgressConfigurations.Add(inProgressConfiguration);
            }

            lock (_lock)
            {
                // At most one polling thread exists. Later requests simply join the list it is
                // already serving.
                if (_pollingThread != null) return;

                _pollingThread = new Thread(DoPollingLoop);
                _pollingThread.Start();
            }
        }

        /// <summary>
        /// The match ignores case, because HeaderDetail compares with OrdinalIgnoreCase.
        /// </summary>
        public bool IsListeningTo(string headerId, string detailId)
        {
            var headerDetail = new HeaderDetail(headerId, detailId);
            List<InProgressConfiguration> configurations;
            lock (_inProgressConfigurations)
            {
                return TryGetConfigurations(headerDetail, out configurations);
            }
        }

        private static HeaderDetail CreateHeaderDetail(InputParameters inputParameters)
        {
            return new HeaderDetail(inputParameters.HeaderId, inputParameters.DetailId);
        }

        private static void NullCallback(ConfigurationSummary configurationSummary)
        {
        }

        private static void NullErrorCallback(InputParameters inputParameters, Exception exception)
        {
        }

        private void DoPollingLoop()
        {
            // The count is read fresh each pass; once every request has been completed, failed or
            // timed out, the loop ends and clears the thread field. A request that Listen added
            // after the count read zero, while the field was still set, gets a fresh thread.
            while (GetPendingConfigCount() > 0)
            {
                // Completions are handled before timeouts. A result that arrives in the same pass
                // as the deadline therefore still reaches the success callback.
                PollForCompletedConfigurations();
                CheckRemainingConfigurationsForTimeout();
                // The one-second pause plus the service round trip sets the granularity of timeout
                // detection.
                Thread.Sleep(1000);
            }

            lock (_lock)
            {
                _pollingThread = null;
                if (GetPendingConfigCount() > 0)
                {
                    _pollingThread = new Thread(DoPollingLoop);
                    _pollingThread.Start();
                }
            }
        }

        private void PollForCompletedConfigurations()
        {
            // Any exception, whether from creating the client, the query or the mapping, fails
            // every pending request and empties the list. The loop then ends on its next count
            // check.
            try
            {
                Dorveren.Configurator.ServiceContract.V2.IProductConfigurator productConfigurator = _serviceFactory.Create();
                try
                {
                    // The snapshot is taken under the list lock. Requests added after this point
                    // are queried on the next pass.
                    Dorveren.Configurator.ServiceContract.V2.HeaderDetail[] headersToQueryFor = GetConfigurationHeadersToQueryFor();
                    Dorveren.Configurator.ServiceContract.V2.ConfigurationSummary[] completedConfigurations = productConfigurator.GetCompletedConfigurations(_contractApplication, headersToQueryFor);

                    foreach (Dorveren.Configurator.ServiceContract.V2.ConfigurationSummary configurationSummary in completedConfigurations)
                    {
                        if (configurationSummary != null)
                        {
                            // A FatalError result is routed to the error callback with the
                            // service's message. Every other result counts as a completed
                            // configuration.
                            if (configurationSummary.Result == Dorveren.Configurator.ServiceContract.V2.ConfigurationResult.FatalError)
                            {
                                DoErrorCallback(_mapper.ToIntegration(configurationSummary.InputParameters), configurationSummary.Message);
                            }
                            else
                            {
                                ConfigurationSummary integrationConfigurationSummary = _mapper.ToIntegration(configurationSummary);
                                DoConfigurationCallback(integrationConfigurationSummary);
                            }
                        }
                    }
                }
                finally
                {
                    // The client is released even when the query or a callback dispatch throws.
                    _serviceFactory.Dispose(productConfigurator);
                }
            }
            catch (Exception exception)
            {
                DoErrorCallbackOnAllInProgressConfigurations(exception);
            }
        }

        private int GetPendingConfigCount()
        {
            int count;
            lock (_inProgressConfigurations)
            {
                count = _inProgressConfigurations.Count;
            }
            return count;
        }

        private void DoConfigurationCallback(ConfigurationSummary configSummary)
        {
            HeaderDetail headerDetail = CreateHeaderDetail(configSummary.InputParameters);

            lock (_inProgressConfigurations)
            {
                List<InProgressConfiguration> foundConfigs;
                if (TryGetConfigurations(headerDetail, out foundConfigs))
                {
                    // BeginInvoke queues each callback on a pool thread, so a slow callback
                    // neither holds the list lock nor stalls polling. Callbacks can therefore run
                    // after their entry has been removed and alongside one another.
                    foundConfigs.ForEach(x =>
                        {
                            x.Callback.BeginInvoke(configSummary, null, null);
                        });

                    // Every entry with the same header/detail pair is removed. Duplicate requests
                    // for one pair each receive the same summary once.
                    foundConfigs.ForEach(x => _inProgressConfigurations.Remove(x));
                }
            }
        }

        private bool TryGetConfigurations(HeaderDetail headerDetail, out List<InProgressConfiguration> configurations)
        {
            // Each lookup is a linear scan that builds a key per entry. Callers must hold the list
            // lock, as every caller here does.
            configurations = _inProgressConfigurations.Where(x => headerDetail.Equals(new HeaderDetail(x.HeaderId, x.DetailId))).ToList();
            return configurations.Any();
        }

        private void DoErrorCallback(InputParameters inputParameters, string fatalError)
        {
            HeaderDetail headerDetail = CreateHeaderDetail(inputParameters);
            lock (_inProgressConfigurations)
            {
                List<InProgressConfiguration> foundConfigs;
                if (TryGetConfigurations(headerDetail, out foundConfigs))
                {
                    // For a service message "bad option", the callbacks receive "Fatal Error
                    // during configuration: bad option".
                    var exception = new Exception("Fatal Error during configuration: " + fatalError);
                    foundConfigs.ForEach(x => x.ErrorCallback.BeginInvoke(inputParameters, exception, null, null));
                    foundConfigs.ForEach(x => _inProgressConfigurations.Remove(x));
                }
            }
        }

        private void CheckRemainingConfigurationsForTimeout()
        {
            lock (_inProgressConfigurations)
            {
                // ToList copies the matches first, so removing them does not change the list while
                // it is being enumerated.
                var timedOutConfigs = _inProgressConfigurations.Where(x => x.HasTimedOut).ToList();

                foreach (InProgressConfiguration config in timedOutConfigs)
                {
                    config.ErrorCallback.BeginInvoke(config.InputParameters, 
                        new TimeoutException("Configuration has timed out."), null, null);

                    _inProgressConfigurations.Remove(config);
                }
            }
        }

        private void DoErrorCallbackOnAllInProgressConfigurations(Exception ex)
        {
            lock (_inProgressConfigurations)
            {
                foreach (InProgressConfiguration inProgressConfiguration in _inProgressConfigurations)
                {
                    inProgressConfiguration.ErrorCallback.BeginInvoke(inProgressConfiguration.InputParameters, ex, null, null);
                }

                // Clearing after the loop, rather than removing inside it, avoids altering the
                // list during enumeration. Every request then counts as finished.
                _inProgressConfigurations.Clear();
            }
        }

        private Dorveren.Configurator.ServiceContract.V2.HeaderDetail[] GetConfigurationHeadersToQueryFor()
        {
            Dorveren.Configurator.ServiceContract.V2.HeaderDetail[] headerDetails;
            lock (_inProgressConfigurations)
            {
                // Ids are sent with their original casing. Two requests sharing a pair produce two
                // identical entries in the query.
                headerDetails = _inProgressConfigurations.Select(x => new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = x.HeaderId, DetailId = x.DetailId }).ToArray();
            }

            return headerDetails;
        }

        /// <summary>
        /// A key matching requests by header and detail id with case-insensitive ordinal
        /// comparison, so ("AB","1") equals ("ab","1").
        /// </summary>
        private class HeaderDetail : IEquatable<HeaderDetail>
        {
            public HeaderDetail(string header, string detail)
            {
                Header = header;
                Detail = detail;
            }

            public string Header { get; private set; }
            public string Detail { get; private set; }

            private static IEqualityComparer<string> Comparer
            {
                get { return StringComparer.OrdinalIgnoreCase; }
            }

            public bool Equals(HeaderDetail other)
            {
                if (other == null)
                {
                    return false;
                }

                return Comparer.Equals(Header, other.Header)
                       && Comparer.Equals(Detail, other.Detail);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as HeaderDetail);
            }

            public override int GetHashCode()
            {
                // The hash uses the same comparer as Equals, so keys differing only in case hash
                // alike. With XOR, swapping header and detail gives an equal hash, but Equals
                // still tells them apart.
                return Comparer.GetHashCode(Header) ^ Comparer.GetHashCode(Detail);
            }

            public override string ToString()
            {
                return string.Format("{0}-{1}", Header, Detail);
            }
        }
    }
}
