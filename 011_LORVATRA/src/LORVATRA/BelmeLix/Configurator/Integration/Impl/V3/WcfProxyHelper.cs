using System;
using Dorveren.Configurator.ServiceContract.V3;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    internal static class WcfProxyHelper
    {
        /// <summary>
        /// A null proxy is ignored. Otherwise the channel is closed or aborted, and the proxy is
        /// then disposed.
        /// </summary>
        public static void TryClose(IProductConfigurator service)
        {
            if (service == null)
            {
                return;
            }
            // Service proxy to be closed at the end of the operation.
            //try-finally block to avoid all the exceptions in the closing method as instructed by microsoft
            //http://msdn.microsoft.com/en-us/library/ms171863.aspx

            var channel = service as System.ServiceModel.IClientChannel;
            if (channel != null)
            {
                var success = false;
                try
                {
                    // A faulted channel cannot be closed, because Close throws in that state, so
                    // it is aborted instead.
                    if (channel.State == System.ServiceModel.CommunicationState.Faulted)
                        channel.Abort();
                    else
                        channel.Close();

                    success = true;
                }
                finally
                {
                    // If Close throws, for example on timeout or a communication error, Abort
                    // releases the channel. The exception still propagates.
                    if (!success) channel.Abort();
                }
            }

            // Disposal runs after the channel has already been closed or aborted.
            var disposable = service as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
