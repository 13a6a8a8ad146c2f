using System;
using System.ServiceModel.Channels;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.Common
{
    /// <summary>
    /// Abstraction to allow testing.
    /// </summary>
    internal interface IWcfServiceConfigurationProvider
    {
        /// <summary>
        /// Gets the binding from the named config file, or the default binding with the timeout.
        /// </summary>
        Binding GetBinding(string fileName, TimeSpan serviceTimeout);
    }
}
