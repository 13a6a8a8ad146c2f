/*
 * Tracks background configuration requests and polls a configurator service about once a second
 * until each one completes, fails or times out. Listen adds an InProgressConfiguration to a shared
 * pending list and starts a single polling thread if none is running. Each pass creates a service
 * client and asks it about every pending header/detail pair. Each reply is mapped back, and the
 * success or error callback is queued for all pending entries with a matching pair, which are then
 * removed. After that, entries past their timeout receive a TimeoutException and are dropped, and
 * the thread exits once the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dorveren.Configurator.ServiceContract.V3;
using Contract = Dorveren.Configurator.ServiceContract.V3;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;
using InProgressConfiguration = LORVATRA.BelmeLix.Configurator.Integration.Impl.V3.InProgressConfiguration;
using ConfigurationSummary = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using InputParameters = LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters;
using ConfigurationResult = Dorveren.Configurator.ServiceContract.V3.ConfigurationResult;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    internal class ConfigurationStatusListener : IConfigurationStatusListener
    {
        /// <summary>
        /// Shared by caller threads and the polling thread, and every read or write locks on this
        /// list itself rather than on _lock. Several entries may hold the same header/detail pair,
        /// and one result settles all of them at once.
        /// </summary>
        private readonly List<InProgressConfiguration> _inProgressConfigurations = new List<InProgressConfiguration>();
        private readonly Contract.Application _contractApplication;
        /// <summary>
        /// Guards only _pollingThread, so that starting and clearing the thread cannot race. When
        /// both locks are held, DoPollingLoop takes _lock first and the list lock inside it, and no
        /// path takes them in the opposite order.
        /// </summary>
        private readonly object _lock;
        private readonly IIntegrationToContractMapper _mapper;
        private readonly IConfiguratorServiceFactory _serviceFactory;
        /// <summary>
        /// Null while no poll loop runs; it is only read or written under _lock.
        /// </summary>
        private Thread _pollingThread;

        [Inject]
        public ConfigurationStatusListener(IConfiguratorServiceFactory serviceFactory, IIntegrationToContractMapper mapper)
        {
            _lock = new object();
            _mapper = mapper;
            _serviceFactory = serviceFactory;
            // Built once from the factory's application and sent with every
            // GetCompletedConfigurations call.
            _contractApplication = new Contract.Application()
                                    {
                                        Instance = serviceFactory.Application.Instance,
                                        Name = serviceFactory.Application.Name
                                    };
        }

        #region ConfigurationStatusListener Members

        public void Listen(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
        {
            Listen(new BackgroundConfigurationRequest(inputParameters, callback, errorCallback), timeout);
        }

        /// <summary>
        /// Every request in the list gets the same timeout, but each one measures it from its own
        /// moment of being added.
        /// </summary>
        public void Listen(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests, TimeSpan timeout)
        {
            foreach (var request in backgroundConfigurationRequests)
                Listen(request, timeout);
        }

        /// <summary>
        /// The entry is added before the thread check, so a newly started loop sees it on its first
        /// count, and a loop that is already running picks it up on its next pass. Adding the same
        /// pair twice keeps two entries.
        /// </summary>
        private void Listen(BackgroundConfigurationRequest backgroundConfigurationRequest, TimeSpan timeout)
        {
            var inProgressConfiguration = new InProgressConfiguration(backgroundConfigurationRequest, timeout);

            lock (_inProgressConfigurations)
                _inProgressConfigurations.Add(inProgressConfiguration);

            lock (_lock)
            {
                if (_pollingThread != null) return;
                _pollingThread = new Thread(DoPollingLoop);
                _pollingThread.Start();
            }
        }

        /// <summary>
        /// Matching goes through HeaderDetail's own equality, which ignores case on both ids, the
        /// same as the callbacks use.
        /// </summary>
        public bool IsListeningTo(string headerId, string detailId)
        {
            var headerDetail = new HeaderDetail(headerId, detailId);

            List<InProgressConfiguration> configs;

            // The list lock keeps the polling thread from removing entries while the scan runs,
            // and the answer is true if at least one entry matches.
            lock (_inProgressConfigurations)
                return TryGetConfigurations(headerDetail, out configs);
        }

        #endregion

        private static ConfigurationStatusListener.HeaderDetail CreateHeaderDetail(InputParameters inputParameters)
        {
            return new HeaderDetail(inputParameters.HeaderId, inputParameters.DetailId);
        }

        private static void NullCallback(ConfigurationSummary configurationSummary)
        {
        }

        private static void NullErrorCallback(InputParameters inputParameters, Exception exception)
        {
        }

        /// <summary>
        /// Runs until the pending list is empty, then clears _pollingThread so the next Listen
        /// starts a fresh thread. A request added after the count reads zero but before the clear
        /// finds the field still set, so it gets a fresh thread here.
        /// </summary>
        private void DoPollingLoop()
        {
            // A timeout is only noticed on a pass, so lateness depends on the one-second sleep
            // plus the service call. With a 5 s timeout and a 0.2 s call, the error comes roughly
            // 5 to 6.2 s after Listen.
            while (GetPendingConfigCount() > 0)
            {
                // Results are handled before the timeout check, so an entry whose result arrives
                // in the same pass as its deadline gets the result rather than a TimeoutException.
                PollForCompletedConfigurations();
                CheckRemainingConfigurationsForTimeout();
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
            try
            {
                var productConfigurator = _serviceFactory.Create();
                try
                {
                    // The pairs are snapshotted under the list lock, but the service call runs
                    // outside it, so Listen is not blocked while the service answers. Entries
                    // added during the call wait for the next pass.
                    var configurationHeaders = GetConfigurationHeadersToQueryFor();
                    var configurationSummaries = productConfigurator.GetCompletedConfigurations(_contractApplication, configurationHeaders);

                    foreach (var configurationSummary in configurationSummaries)
                    {
                        if (configurationSummary == null) continue;

                        // A FatalError maps only the input parameters and wraps the service
                        // message in an exception. Every other result value goes to the success
                        // callback with the full mapped summary.
                        if (configurationSummary.Result == ConfigurationResult.FatalError)
                            DoErrorCallback(_mapper.ToIntegration(configurationSummary.InputParameters), configurationSummary.Message);
                        else
                        {
                            var mappedSummary = _mapper.ToIntegration(configurationSummary);
                            DoConfigurationCallback(mappedSummary);
                        }
                    }
                }
                finally
                {
                    // The client goes back to the factory even when the call or a callback
                    // mapping throws.
                    _serviceFactory.Dispose(productConfigurator);
                }

            }
            catch (Exception ex)
            {
                // Any failure in the poll, including creating the client or mapping a result,
                // fails every pending request and empties the list, which ends the polling loop.
                DoErrorCallbackOnAllInProgressConfigurations(ex);
            }
        }

        private int GetPendingConfigCount()
        {
            int pendingConfigCount;

            lock (_inProgressConfigurations)
                pendingConfigCount = _inProgressConfigurations.Count;

            return pendingConfigCount;
        }

        private void DoConfigurationCallback(ConfigurationSummary configSummary)
        {
            // The key comes from the mapped input parameters, so a result whose entries were
            // already answered or timed out matches nothing and is dropped.
            var key = CreateHeaderDetail(configSummary.InputParameters);

            List<InProgressConfiguration> configList;

            lock (_inProgressConfigurations)
            {
                if (!TryGetConfigurations(key, out configList)) return;

                configList.ForEach(x =>
                {
                    // BeginInvoke queues the callback on a thread-pool thread, so the callback's
                    // own work does not run under the list lock or delay the poll loop.
                    x.Callback.BeginInvoke(configSummary, null, null);
                });

                // Removal happens inside the same lock that found the matches, so no other thread
                // can see an answered entry as still pending.
                configList.ForEach(x => _inProgressConfigurations.Remove(x));
            }
        }

        private bool TryGetConfigurations(HeaderDetail headerDetail, out List<InProgressConfiguration> configurations)
        {
            // Callers must hold the list lock. The scan is linear and compares case-insensitively,
            // so a key of "AB" and "1" matches an entry with "ab" and "1".
            configurations = _inProgressConfigurations
                .Where(x => headerDetail.Equals(new HeaderDetail(x.HeaderId, x.DetailId)))
                .ToList();

            return configurations.Any();
        }

        private void DoErrorCallback(InputParameters inputParameters, string fatalError)
        {
            var key = CreateHeaderDetail(inputParameters);

            List<InProgressConfiguration> configList;

            lock (_inProgressConfigurations)
            {
                if (!TryGetConfigurations(key, out configList)) return;

                // One exception instance is shared by the error callbacks of all matching entries.
                var exception = new Exception("Fatal Error during configuration: " + fatalError);
                configList.ForEach(x => x.ErrorCallback.BeginInvoke(inputParameters, exception, null, null));
                configList.ForEach(x => _inProgressConfigurations.Remove(x));
            }
        }

        private void CheckRemainingConfigurationsForTimeout()
        {
            lock (_inProgressConfigurations)
            {
                // ToList copies the timed-out entries first, so removing them does not alter the
                // sequence being enumerated.
                var configsToRemove = _inProgressConfigurations.Where(x => x.HasTimedOut).ToList();

                foreach (var config in configsToRemove)
                {
                    config.ErrorCallback.BeginInvoke(config.InputParameters, new TimeoutException("Configuration has timed out."), null, null);
                    _inProgressConfigurations.Remove(config);
                }
            }
        }

        private void DoErrorCallbackOnAllInProgressConfigurations(Exception ex)
        {
            lock (_inProgressConfigurations)
            {
                // Every entry gets the same exception instance, regardless of how far its own
                // request had progressed.
                foreach (var configuration in _inProgressConfigurations)
                {
                    configuration.ErrorCallback.BeginInvoke(configuration.InputParameters, ex, null, null);
                }

                _inProgressConfigurations.Clear();
            }
        }

        private Contract.HeaderDetail[] GetConfigurationHeadersToQueryFor()
        {
            Contract.HeaderDetail[] headerDetails;

            lock (_inProgressConfigurations)
            {
                // Pairs are not deduplicated, so two entries with equal ids send the pair twice.
                headerDetails = _inProgressConfigurations
                    .Select(x => new Contract.HeaderDetail
                    {
                        HeaderId = x.HeaderId,
                        DetailId = x.DetailId
                    })
                    .ToArray();
            }

            return headerDetails;
        }


        /// <summary>
        /// Used only as a comparison key between service results and pending entries. Both ids
        /// compare with OrdinalIgnoreCase.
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

            #region IEquatable<HeaderDetail> Members

            public bool Equals(HeaderDetail other)
            {
                // A null other is never equal, and the object overload turns a non-HeaderDetail
                // into null so it reaches this same case.
                if (other == null)
                    return false;

                return Comparer.Equals(Header, other.Header) 
                    && Comparer.Equals(Detail, other.Detail);
            }

            #endregion

            public override bool Equals(object obj)
            {
                return Equals(obj as HeaderDetail);
            }

            public override int GetHashCode()
            {
                // Both ids are hashed with the same case-insensitive comparer as Equals, so equal
                // keys always hash equal. Because XOR is symmetric, swapping header and detail
                // yields the same hash.
                return Comparer.GetHashCode(Header) ^ Comparer.GetHashCode(Detail);
            }

            public override string ToString()
            {
                // For example, "H1" and "D2" give "H1-D2".
                return Header + "-" + Detail;
            }
        }
    }
}
