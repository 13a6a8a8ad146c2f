using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.IOC
{
    /// <summary>
    /// Resolves instances through the container held in Container, which must be set before any
    /// resolve call.
    /// </summary>
    public interface IDependencyInjector
    {
        IIoCContainer Container { get; set; }

        T GetInjectedInstance<T>() where T : class;

        object GetInjectedInstance(Type fromType);
    }
}
