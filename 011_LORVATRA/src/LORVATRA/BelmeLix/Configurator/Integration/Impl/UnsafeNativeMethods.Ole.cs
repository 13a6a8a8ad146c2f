namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    using System.Runtime.InteropServices;

    internal static partial class UnsafeNativeMethods {

        /// <summary>
        /// Only the two success codes are named. PreserveSig methods hand back the HRESULT as an
        /// int instead of throwing.
        /// </summary>
        public enum HRESULT {
            S_OK = 0,
            S_FALSE = 1
        }

        /// <summary>
        /// Only the vtable slots up to GetClientSite are declared; later slots are never called.
        /// </summary>
        [ComImport(), Guid("00000112-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IOleObject {
            /// <summary>
            /// PreserveSig keeps the HRESULT as the return value, so a failure code does not raise
            /// an exception.
            /// </summary>
            [PreserveSig]
            int SetClientSite([In, MarshalAs(UnmanagedType.Interface)] IOleClientSite pClientSite);

            /// <summary>
            /// Without PreserveSig a failing HRESULT throws, and the out interface becomes the
            /// return value.
            /// </summary>
            IOleClientSite GetClientSite();
        }

        /// <summary>
        /// No methods are declared, so these interfaces can be passed or cast but not called.
        /// </summary>
        [ComImport(), Guid("00000118-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IOleClientSite {
        }

        [ComImport(), Guid("00000116-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IOleInPlaceFrame {
        }

        [ComImport(), Guid("00000122-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IOleDropTarget {
        }
    }
}
