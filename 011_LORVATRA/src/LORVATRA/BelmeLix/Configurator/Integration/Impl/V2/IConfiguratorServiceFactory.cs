using Dorveren.Configurator.ServiceContract.V2;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    /// <summary>
    /// Configurator Service Factory interface.
    /// </summary>
    public interface IConfiguratorServiceFactory
    {
        /// <summary>
        /// Creates a configurator service instance.
        /// </summary>
        /// <returns>An instance of IProductConfigurator.</returns>
        IProductConfigurator Create();

        /// <summary>
        /// Gets the application.
        /// </summary>
        Data.Application Application { get; }

        /// <summary>
        /// Disposes the provided service.
        /// </summary>
        /// <param name="service">The service instance to be disposed.</param>
        void Dispose(IProductConfigurator service);
    }
}
