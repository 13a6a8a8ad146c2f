/*
 * Tracks configuration requests that are waiting on a remote configurator service, and reports
 * each one's completion, fatal error or timeout through callbacks the caller supplies. Listen
 * records a pending entry keyed by header and detail ids, and starts a background polling thread
 * if none is recorded. Once a second that thread asks a new service instance which pending keys
 * have finished. It then dispatches callbacks asynchronously and removes finished or timed-out
 * entries, exiting when nothing is left. The pending list is guarded by locking the list itself,
 * while a separate lock object guards the thread field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.IOC;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
	internal class ConfigurationStatusListener : IConfigurationStatusListener
	{
		/// <summary>
		/// Pending entries. Every reader and writer locks on this list, and an entry leaves it only
		/// once its callback or error callback has been dispatched.
		/// </summary>
		private readonly List<InProgressConfiguration> _inProgressConfigurations = new List<InProgressConfiguration>();

		/// <summary>
		/// Built once from the factory's application instance and name, and sent with every
		/// completion query.
		/// </summary>
		private readonly LORVATRA.Configurator.ServiceContract.Application _contractApplication;
		/// <summary>
		/// Guards only _pollingThread, so Listen and the exiting loop agree on whether a poller is
		/// running.
		/// </summary>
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
			_contractApplication = new LORVATRA.Configurator.ServiceContract.Application { Instance = serviceFactory.Application.Instance, Name = serviceFactory.Application.Name };
		}

		/// <summary>
		/// Null callbacks become no-op delegates, so dispatch never needs a null check. The entry
		/// is added before the thread check, so a running loop picks it up on its next pass. Its
		/// timeout clock starts here.
		/// </summary>
		public void Listen(InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
		{
			var headerDetail = CreateHeaderDetail(inputParameters);
			var inProgressConfiguration = new InProgressConfiguration(headerDetail, inputParameters, callback ?? NullCallback, errorCallback ?? NullErrorCallback, timeout);

            lock (_inProgressConfigurations)
				_inProgressConfigurations.Add(inProgressConfiguration);

			lock (_lock)
			{
				if(_pollingThread != null)
					return;

				_pollingThread = new Thread(DoPollingLoop);
				_pollingThread.Start();
			}
		}

		/// <summary>
		/// Every request gets the same timeout, but each one's clock starts when that request is
		/// registered.
		/// </summary>
		public void Listen(IList<BackgroundConfigurationRequest> backgroundConfigurationRequests, TimeSpan timeout)
		{
			foreach (BackgroundConfigurationRequest request in backgroundConfigurationRequests)
				Listen(request.InputParameters, request.Callback, request.ErrorCallback, timeout);
		}

		/// <summary>
		/// Matching ignores case on both ids, so header "A" with detail "b" matches "a" and "B".
		/// </summary>
		public bool IsListeningTo(string headerId, string detailId)
		{
			var headerDetail = new HeaderDetail(headerId, detailId);
			List<InProgressConfiguration> listeners;

            bool exists;
            lock (_inProgressConfigurations)
            {
                exists = TryGetConfigurations(headerDetail, out listeners);
            }
            return exists;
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
			// The loop exits once no configurations are pending, then clears the thread field so
			// the next Listen starts a fresh thread; an entry that a Listen added after the count
			// read zero, while the field was still set, gets a fresh thread here.
			while (GetPendingConfigCount() > 0)
			{
				PollForCompletedConfigurations();
				CheckRemainingConfigurationsForTimeout();
				// Sets the polling interval, so a timeout is noticed up to about a second late,
				// plus the time the query takes.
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

		/// <summary>
		/// Creates one service instance per poll and always returns it to the factory. Any
		/// exception from creating, querying or mapping fails every pending entry, not only the one
		/// involved, and empties the list. Summaries marked FatalError take the error path with
		/// their mapped input parameters.
		/// </summary>
		internal void PollForCompletedConfigurations()
		{
			try
			{
				var service = _serviceFactory.Create();

				try
				{
					var configurationHeadersToQueryFor = GetConfigurationHeadersToQueryFor();
					var result = service.GetCompletedConfigurations(_contractApplication, configurationHeadersToQueryFor);

					// A summary whose key matches no pending entry, for example one that already
					// timed out, finds nothing to notify and is dropped.
					foreach (var summary in result.Where(summary => summary != null))
					{
						if (summary.Result == LORVATRA.Configurator.ServiceContract.ConfigurationResult.FatalError)
						{
							DoErrorCallback(_mapper.ToIntegration(summary.InputParameters), summary.Message);
							continue;
						}

						var configurationSummary = _mapper.ToIntegration(summary);
						DoConfigurationCallback(configurationSummary);
					}
				}
				finally
				{
					_serviceFactory.Dispose(service);
				}
			}
			catch (Exception ex)
			{
				DoErrorCallbackOnAllInProgressConfigurations(ex);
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

		/// <summary>
		/// All entries with a matching key get the same summary, so two Listen calls for the same
		/// ids both complete on one result. BeginInvoke queues each callback instead of running it
		/// here. Entries are removed from the original list while the loop walks the copy.
		/// </summary>
		private void DoConfigurationCallback(ConfigurationSummary configSummary)
		{
			var headerDetail = CreateHeaderDetail(configSummary.InputParameters);
		    lock (_inProgressConfigurations)
		    {
		        List<InProgressConfiguration> configurations;
                if (TryGetConfigurations(headerDetail, out configurations))
                {
                    configurations.ForEach(x => x.Callback.BeginInvoke(configSummary, null, null));
                    configurations.ForEach(x => _inProgressConfigurations.Remove(x));
                }
            }
		}

		/// <summary>
		/// The caller must hold the list lock. The result is a copy, so callers can remove from the
		/// original while iterating it.
		/// </summary>
		private bool TryGetConfigurations(HeaderDetail headerDetail, out List<InProgressConfiguration> configurations)
		{
			configurations = _inProgressConfigurations.Where(x => x.HeaderDetail.Equals(headerDetail)).ToList();
			return configurations.Any();
		}

		private void DoErrorCallback(InputParameters inputParameters, string fatalError)
		{
			var headerDetail = CreateHeaderDetail(inputParameters);
            lock (_inProgressConfigurations)
            {
                List<InProgressConfiguration> configurations;
                if (TryGetConfigurations(headerDetail, out configurations))
                {
                    // The service's message is wrapped in one plain Exception that is shared by
                    // every matching entry.
                    var exception = new Exception("Fatal Error during configuration: " + fatalError);
                    configurations.ForEach(x => x.ErrorCallback.BeginInvoke(inputParameters, exception, null, null));
                    configurations.ForEach(x => _inProgressConfigurations.Remove(x));
                }
            }
		}

		/// <summary>
		/// Each entry is checked against its own timeout. An entry registered with a 30-second
		/// timeout fails on the first pass that runs more than 30 seconds after registration.
		/// </summary>
		private void CheckRemainingConfigurationsForTimeout()
		{
		    lock (_inProgressConfigurations)
		    {
		        List<InProgressConfiguration> timedOutConfigurations;
		        timedOutConfigurations = _inProgressConfigurations.Where(x => x.HasTimedOut).ToList();

		        foreach (var timedOutConfiguration in timedOutConfigurations)
		        {
		            timedOutConfiguration.ErrorCallback.BeginInvoke(timedOutConfiguration.InputParameters,
		                                                            new TimeoutException("Configuration has timed out."), null, null);
		            _inProgressConfigurations.Remove(timedOutConfiguration);
		        }
		    }
		}

		/// <summary>
		/// Every pending entry receives the same exception. Clearing the list lets the loop end
		/// after this pass unless Listen adds more.
		/// </summary>
		private void DoErrorCallbackOnAllInProgressConfigurations(Exception ex)
		{
            lock (_inProgressConfigurations)
            {
                foreach (var configuration in _inProgressConfigurations)
                {
                    configuration.ErrorCallback.BeginInvoke(configuration.InputParameters, ex, null, null);
                }
                _inProgressConfigurations.Clear();
            }
		}

		/// <summary>
		/// Snapshots the keys under the lock so the remote call runs without holding it. Several
		/// entries sharing a key produce duplicate query items.
		/// </summary>
		private LORVATRA.Configurator.ServiceContract.HeaderDetail[] GetConfigurationHeadersToQueryFor()
		{
			LORVATRA.Configurator.ServiceContract.HeaderDetail[] headerDetails;
            lock (_inProgressConfigurations)
            {
                headerDetails = _inProgressConfigurations.Select(x => new LORVATRA.Configurator.ServiceContract.HeaderDetail { HeaderId = x.HeaderDetail.Header, DetailId = x.HeaderDetail.Detail }).ToArray();
            }
            return headerDetails;
		}

        /// <summary>
        /// Lookup key for pending entries. The hash uses the same case-insensitive comparer as
        /// Equals, so equal keys hash alike. XOR gives swapped header and detail values the same
        /// hash, but Equals still tells them apart.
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
                    return false;

				return Comparer.Equals(Header, other.Header) && Comparer.Equals(Detail, other.Detail);
			}

			public override bool Equals(object obj)
			{
				return Equals(obj as HeaderDetail);
			}

			public override int GetHashCode()
			{
				return Comparer.GetHashCode(Header) ^ Comparer.GetHashCode(Detail);
			}

			public override string ToString()
			{
				return Header + "-" + Detail;
			}
		}

		/// <summary>
		/// One pending request, together with its callbacks and timeout. StartTime is taken in UTC,
		/// so local clock shifts such as daylight saving do not stretch or shorten the wait.
		/// </summary>
		private class InProgressConfiguration
		{
			public InProgressConfiguration(HeaderDetail headerDetail, InputParameters inputParameters, Action<ConfigurationSummary> callback, Action<InputParameters, Exception> errorCallback, TimeSpan timeout)
			{
				HeaderDetail = headerDetail;
				InputParameters = inputParameters;
				Callback = callback;
				ErrorCallback = errorCallback;
				Timeout = timeout;
				StartTime = DateTime.UtcNow;
			}

			public HeaderDetail HeaderDetail { get; private set; }
			public InputParameters InputParameters { get; private set; }
			public Action<ConfigurationSummary> Callback { get; private set; }
			public Action<InputParameters, Exception> ErrorCallback { get; private set; }
			public TimeSpan Timeout { get; private set; }
			public DateTime StartTime { get; private set; }

			/// <summary>
			/// The comparison is strict, so an entry whose elapsed time exactly equals its timeout
			/// has not yet timed out.
			/// </summary>
			public bool HasTimedOut
			{
				get { return DateTime.UtcNow - StartTime > Timeout; }
			}
		}
	}
}
