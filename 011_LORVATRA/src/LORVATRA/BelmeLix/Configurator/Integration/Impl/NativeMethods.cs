namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Win32/OLE structures and flags used by the UI handler interfaces.
    /// </summary>
    internal static class NativeMethods {

        [Flags]
        public enum DOCHOSTUIFLAG {
            /// <summary>
            /// Flags are combined with | and stored as an int in DOCHOSTUIINFO.dwFlags.
            /// </summary>
            ENABLE_REDIRECT_NOTIFICATION = 0x4000000
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// A class, unlike RECT, so it marshals by reference where native code expects a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class COMRECT {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// pt_x and pt_y lay the native POINT member out as two ints, so size and order match.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MSG {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int pt_x;
            public int pt_y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class OLECMD {
            public int cmdID;
            public int cmdf;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class DOCHOSTUIINFO {
            /// <summary>
            /// cbSize is taken from the managed layout of this class. It must stay the first field.
            /// </summary>
            public int cbSize = Marshal.SizeOf(typeof(DOCHOSTUIINFO));
            public int dwFlags;
            public int dwDoubleClick;
            public IntPtr dwReserved1 = IntPtr.Zero;
            public IntPtr dwReserved2 = IntPtr.Zero;
        }
    }
}
