/*
 * Declares managed views of native IUnknown-based COM interfaces for hosting a document.
 * IDocHostUIHandler is the handler type ICustomDoc.SetUIHandler accepts, and IDocHostShowUI covers
 * message and help display. IOleCommandTarget, IOleInPlaceActiveObject and IOleInPlaceUIWindow are
 * objects passed into those callbacks, and IScriptErrorList steps through script errors. These
 * interfaces are not dispatch-based, so methods are called by vtable slot: the declared order must
 * match the native order, and no method may be inserted, removed or moved. PreserveSig members
 * return the native code as a value, while the others turn a failing HRESULT into an exception.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Imaging;
    using System.Runtime.Remoting;
    using System.Security;
    using System.Security.Authentication.ExtendedProtection;
    using System.Security.Permissions;
    using System.Runtime.InteropServices;
    using System.Drawing.Printing;
    using System.Runtime.Versioning;
    using System.Diagnostics.Contracts;
    using Microsoft.Win32;
    using System.Runtime;
    using static NativeMethods;

    [SuppressUnmanagedCodeSecurity]
    internal static partial class UnsafeNativeMethods {

        /// <summary>
        /// IUnknown-based vtable interface, so method order must stay as declared; each method
        /// returns its HRESULT as declared.
        /// </summary>
        [
        ComImport(), 
        Guid("F36FF375-C7CD-11D1-951B-00C04FD8FEBA"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
        ]
        public interface IDocHostShowUI {

            /// <summary>
            /// With PreserveSig the HRESULT reaches the native caller unchanged, and result is an
            /// out value the implementation fills before returning.
            /// </summary>
            [PreserveSig]
            UnsafeNativeMethods.HRESULT ShowMessage(IntPtr hwnd, [MarshalAs(UnmanagedType.BStr)] string text, [MarshalAs(UnmanagedType.BStr)] string caption, int type, [MarshalAs(UnmanagedType.BStr)] string helpFile, int helpContext, out int result);

            /// <summary>
            /// pDispatchObjectHit is marshaled as IDispatch in both directions, while pt is passed
            /// by value.
            /// </summary>
            [PreserveSig]
            UnsafeNativeMethods.HRESULT ShowHelp(IntPtr hwnd, [In()] [MarshalAs(UnmanagedType.BStr)] string helpFile, [In] int uCommand, [In] int dwData,
                                   [In()] POINT pt, [In()] [Out()] [MarshalAsAttribute(UnmanagedType.IDispatch)] object pDispatchObjectHit);
        }

        [
        ComImport(), 
        Guid("BD3F23C0-D43E-11CF-893B-00AA00BDCE1A"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
        ]
        public interface IDocHostUIHandler {

            /// <summary>
            /// These handler methods return int rather than HRESULT, but each is still the native
            /// status code, passed through untouched because of PreserveSig.
            /// </summary>
            [PreserveSig]
            int ShowContextMenu(
                 [In][MarshalAs(UnmanagedType.U4)] int dwID, 
                 [In] POINT pt, 
                 [In][MarshalAs(UnmanagedType.Interface)] object pcmdtReserved,
                 [In][MarshalAs(UnmanagedType.Interface)] object pdispReserved);


            /// <summary>
            /// [In, Out] asks the marshaler to copy the fields the implementation fills back to the
            /// caller.
            /// </summary>
            [PreserveSig]
            int GetHostInfo(
                [In, Out] DOCHOSTUIINFO info);

            [PreserveSig]
            int ShowUI(
                [In][MarshalAs(UnmanagedType.I4)] int dwID, 
                [In] IOleInPlaceActiveObject activeObject, 
                [In] IOleCommandTarget commandTarget, 
                [In] IOleInPlaceFrame frame, 
                [In] IOleInPlaceUIWindow doc);

            [PreserveSig]
            int HideUI();

            [PreserveSig]
            int UpdateUI();

            [PreserveSig]
            int EnableModeless(
                [In][MarshalAs(UnmanagedType.Bool)] bool fEnable);

            [PreserveSig]
            int OnDocWindowActivate(
                 [In][MarshalAs(UnmanagedType.Bool)] bool fActivate);

            [PreserveSig]
            int OnFrameWindowActivate(
                [In][MarshalAs(UnmanagedType.Bool)] bool fActivate);

            [PreserveSig]
            int ResizeBorder(
                [In] COMRECT rect, 
                [In] IOleInPlaceUIWindow doc, 
                [In][MarshalAs(UnmanagedType.Bool)] bool fFrameWindow);

            /// <summary>
            /// msg and group are ref so they marshal as pointers, matching the native signature.
            /// </summary>
            [PreserveSig]
            int TranslateAccelerator(
                [In] ref MSG msg, 
                [In] ref Guid group, 
                [In] int nCmdID);

            [PreserveSig]
            int GetOptionKeyPath(
                [Out] String[] pbstrKey, 
                [In] int dw);

            /// <summary>
            /// The incoming target arrives as pDropTarget, and the out parameter carries back the
            /// target the caller is to use.
            /// </summary>
            [PreserveSig]
            int GetDropTarget(
                IOleDropTarget pDropTarget, out IOleDropTarget dropTarget);

            /// <summary>
            /// The out object is what the hosted page reaches as its external object.
            /// </summary>
            [PreserveSig]
            int GetExternal([MarshalAs(UnmanagedType.Interface)]out Object external);

            /// <summary>
            /// URLs use LPWStr, unlike the BSTR strings of IDocHostShowUI.ShowMessage.
            /// </summary>
            [PreserveSig]
            int TranslateUrl(
                [In] int dwTranslate,
                [In, MarshalAs(UnmanagedType.LPWStr)] String strURLIn,
            [Out, MarshalAs(UnmanagedType.LPWStr)] out String pstrURLOut);

            [PreserveSig]
            int FilterDataObject(
                System.Runtime.InteropServices.ComTypes.IDataObject pDO,
            [Out] out System.Runtime.InteropServices.ComTypes.IDataObject ppDORet);
        }

        [
        ComVisible(false),
        ComImport(), 
        Guid("B722BCCB-4E68-101B-A2BC-00AA00404770"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
        ]
        public interface IOleCommandTarget {
            /// <summary>
            /// pguidCmdGroup is an IntPtr, so a null group is passed as IntPtr.Zero. prgCmds is In
            /// and Out, so status the callee writes into each OLECMD comes back to the caller.
            /// </summary>
            [PreserveSig]
            UnsafeNativeMethods.HRESULT QueryStatus(
                [In] IntPtr pguidCmdGroup, 
                [In] int cCmds, 
                [In, Out] OLECMD[] prgCmds, 
                [In, Out] IntPtr pCmdText);
                
            /// <summary>
            /// pvaIn and pvaOut stay raw pointers, so whatever they point at is handled by the code
            /// on each side, not by the marshaler.
            /// </summary>
            [PreserveSig]
            UnsafeNativeMethods.HRESULT Exec(
                [In] IntPtr pguidCmdGroup, 
                [In] int nCmdID,
                [In] int nCmdexecopt, 
                [In] IntPtr pvaIn,
                [In] IntPtr pvaOut);
        }

        [
        ComVisible(false),
        ComImport(), 
        Guid("00000117-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
        ]
        public interface IOleInPlaceActiveObject {

            int GetWindow(out IntPtr hwnd);

            /// <summary>
            /// Members without PreserveSig, like this one, have their HRESULT checked by the
            /// runtime: a failure code throws instead of returning.
            /// </summary>
            void ContextSensitiveHelp(
                [In][MarshalAs(UnmanagedType.Bool)] bool fEnterMode);

            /// <summary>
            /// PreserveSig here keeps S_OK and S_FALSE apart, which a void signature would merge
            /// into the same silent return.
            /// </summary>
            [PreserveSig]
            UnsafeNativeMethods.HRESULT TranslateAccelerator(
                [In] ref MSG msg);

            void OnFrameWindowActivate(
                [In][MarshalAs(UnmanagedType.Bool)] bool fActivate);

            void OnDocWindowActivate(
                [In][MarshalAs(UnmanagedType.Bool)] bool fActivate);
                
            void ResizeBorder(
                [In] RECT rect, 
                [In] IOleInPlaceUIWindow doc, 
                [In][MarshalAs(UnmanagedType.Bool)] bool fFrameWindow);
                
            void EnableModeless(
                [In][MarshalAs(UnmanagedType.Bool)] bool fEnable);
        }

        [
            ComImport(),
            Guid("BC79803D-9502-11CF-8F82-00AA00B3FB98"),
            InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
        ]
        public interface IScriptErrorList {
            /// <summary>
            /// The advance and retreat calls return a marshaled BOOL as bool, while the can and get
            /// calls return raw ints.
            /// </summary>
            [return: MarshalAs(UnmanagedType.Bool)]
            [PreserveSig]
            bool advanceError();
            
            [return: MarshalAs(UnmanagedType.Bool)]
            [PreserveSig]
            bool retreatError();

            [PreserveSig]
            int canAdvanceError();
            
            [PreserveSig]
            int canRetreatError();

            [PreserveSig]
            int getErrorLine();
            
            [PreserveSig]
            int getErrorChar();

            [PreserveSig]
            int getErrorCode();

            /// <summary>
            /// Message and URL come back as BSTRs through out strings, and the int return is the
            /// status code.
            /// </summary>
            [PreserveSig]
            int getErrorMsg([MarshalAs(UnmanagedType.BStr)]out string pstr);
            
            [PreserveSig]
            int getErrorUrl([MarshalAs(UnmanagedType.BStr)]out string pstr);
        }

        [
        ComImport(), 
        Guid("00000115-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
        ]
        public interface IOleInPlaceUIWindow {

            int GetWindow(
                [Out] out IntPtr hwnd);

            void ContextSensitiveHelp(
                [In][MarshalAs(UnmanagedType.Bool)] bool fEnterMode);

            void GetBorder(
                [Out] RECT lprectBorder);

            /// <summary>
            /// Unlike the other members of this interface, RequestBorderSpace keeps its HRESULT, so
            /// a refusal comes back as a value rather than an exception.
            /// </summary>
            [PreserveSig]
            UnsafeNativeMethods.HRESULT RequestBorderSpace(
                [In] RECT pborderwidths);

            void SetBorderSpace(
                [In] RECT pborderwidths);

            /// <summary>
            /// pszObjName is marshaled as a wide-character string pointer.
            /// </summary>
            void SetActiveObject(
                [In] UnsafeNativeMethods.IOleInPlaceActiveObject pActiveObject,
                [In][MarshalAs(UnmanagedType.LPWStr)] string pszObjName);
        }
    }
}
