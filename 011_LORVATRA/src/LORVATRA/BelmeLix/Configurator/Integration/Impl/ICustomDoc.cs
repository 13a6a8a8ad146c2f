/*
 * Imports a native IUnknown interface by Guid so a document object can be handed an
 * IDocHostUIHandler through SetUIHandler.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    [ComImport]
    [Guid("3050F3F0-98B5-11CF-BB82-00AA00BDCE0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface ICustomDoc
    {
        void SetUIHandler(
            [In][MarshalAs(UnmanagedType.Interface)] UnsafeNativeMethods.IDocHostUIHandler pUIHandler);
    }
}
