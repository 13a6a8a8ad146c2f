/*
 * Builds an IDocHostUIHandler from an existing ICustomDoc document object.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    interface IDocHostUIHandlerFactory
    {
        UnsafeNativeMethods.IDocHostUIHandler CreateFromExisting(ICustomDoc customDoc);
    }
}
