/*
 * Extension method that shuts down a host integration service proxy. A null proxy is ignored, a
 * faulted channel is aborted, and any other channel is closed. If the close fails, the channel is
 * aborted and the exception is rethrown. Otherwise the proxy is disposed when it implements
 * IDisposable.
 */
using System;
using LORVATRA.BelmeLix.Configurator.Integration.Impl;
using LORVATRA.Configurator.ServiceContract;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    internal static class WcfProxyHelper
    {
        /// <summary>
        /// As an extension method it can be called as service.TryClose(), even on a null reference.
        /// </summary>
        public static void TryClose(this IHostIntegrationService service)
        {
            // We need this to take care of scenarios where Dispose is called on an object that does not implement IClientChannel
            if (service == null)
                return;

            System.ServiceModel.IClientChannel channel = service as System.ServiceModel.IClientChannel;
            if (channel != null)
            {
                var success = false;

                try
                {
                    if (channel.State == System.ServiceModel.CommunicationState.Faulted)
                        channel.Abort();
                    else
                        channel.Close();
                    success = true;
                }
                finally
                {
                    if (!success)
                        channel.Abort();
                }
            }

            // Reached only if closing did not throw.
            IDisposable disposableService = service as IDisposable;
            if (disposableService != null)
                disposableService.Dispose();
        }
    }
}
