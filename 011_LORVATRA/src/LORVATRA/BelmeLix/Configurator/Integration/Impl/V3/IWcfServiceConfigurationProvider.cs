using System;
using System.ServiceModel.Channels;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    /// <summary>
    /// Abstraction to allow testing.
    /// </summary>
    internal interface IWcfServiceConfigurationProvider
    {
        /// <summary>
        /// Gets a branded binding, with timeout and https as options.
        /// </summary>
        /// <param name="configfilename">configfilename to check branded bindings against.</param>
        /// <param name="serviceTimeout">serviceTimeout beyond which the service call will fail.</param>
        /// <param name="useHttps">Using HTTPS or not.</param>
        /// <param name="requireClientCertificate">true if client certificate is required with HTTPS; otherwise false</param>
        /// <returns>a concrete binding object.</returns>
        Binding GetBinding(string configfilename, TimeSpan serviceTimeout, bool useHttps = false, bool requireClientCertificate = false);
    }
}
