/*
 * Registers a TFrom-to-TTo mapping, then resolves instances by generic type or by Type.
 */
using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.IOC
{
    public interface IIoCContainer
    {
        void Register<TFrom, TTo>();

        T Resolve<T>();

        object Resolve(Type fromType);
    }
}
