/*
 * Wraps an existing IDocHostUIHandler and passes every call of that interface on to it. Only two
 * things change: GetHostInfo adds the bits in Flags to the host info flags, and
 * TranslateAccelerator hands the wrapped handler copies of its by-ref arguments. The wrapped
 * handler is fixed at construction and cannot be replaced afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    internal class DocHostUIHandler : UnsafeNativeMethods.IDocHostUIHandler
    {
        /// <summary>
        /// Never null, because the constructor rejects a null handler.
        /// </summary>
        private readonly UnsafeNativeMethods.IDocHostUIHandler _baseHandler;

        private UnsafeNativeMethods.IDocHostUIHandler BaseHandler
        {
            get
            {
                return _baseHandler;
            }
        }

        /// <summary>
        /// Starts at the enum default of zero, so GetHostInfo adds no bits until it is set.
        /// DocHostUIHandlerFactory ORs ENABLE_REDIRECT_NOTIFICATION into it.
        /// </summary>
        public NativeMethods.DOCHOSTUIFLAG Flags { get; set; }

        public DocHostUIHandler(UnsafeNativeMethods.IDocHostUIHandler baseHandler)
        {
            if (baseHandler == null)
            {
                throw new ArgumentNullException("baseHandler");
            }
            _baseHandler = baseHandler;
        }

        /// <summary>
        /// These are explicit interface implementations, so they can be called only through an
        /// IDocHostUIHandler reference and not through a DocHostUIHandler variable.
        /// </summary>
        int UnsafeNativeMethods.IDocHostUIHandler.ShowContextMenu(int dwID, NativeMethods.POINT pt, object pcmdtReserved, object pdispReserved)
        {
            return BaseHandler.ShowContextMenu(dwID, pt, pcmdtReserved, pdispReserved);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.GetHostInfo(NativeMethods.DOCHOSTUIINFO info)
        {
            // The wrapped handler fills info first. The OR has to follow, because if it ran first,
            // any value the wrapped handler assigned to dwFlags would discard the added bits. For
            // example, if the base sets 0x4 and Flags holds 0x40, dwFlags ends as 0x44.
            int retVal = BaseHandler.GetHostInfo(info);
            info.dwFlags |= (int)this.Flags;
            // The wrapped handler's return code is passed back unchanged, even though the flags
            // were altered.
            return retVal;
        }

        int UnsafeNativeMethods.IDocHostUIHandler.ShowUI(int dwID, UnsafeNativeMethods.IOleInPlaceActiveObject activeObject, UnsafeNativeMethods.IOleCommandTarget commandTarget, UnsafeNativeMethods.IOleInPlaceFrame frame, UnsafeNativeMethods.IOleInPlaceUIWindow doc)
        {
            return BaseHandler.ShowUI(dwID, activeObject, commandTarget, frame, doc);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.HideUI()
        {
            return BaseHandler.HideUI();
        }

        int UnsafeNativeMethods.IDocHostUIHandler.UpdateUI()
        {
            return BaseHandler.UpdateUI();
        }

        int UnsafeNativeMethods.IDocHostUIHandler.EnableModeless(Boolean fEnable)
        {
            return BaseHandler.EnableModeless(fEnable);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.OnDocWindowActivate(Boolean fActivate)
        {
            return BaseHandler.OnDocWindowActivate(fActivate);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.OnFrameWindowActivate(Boolean fActivate)
        {
            return BaseHandler.OnFrameWindowActivate(fActivate);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.ResizeBorder(NativeMethods.COMRECT rect, UnsafeNativeMethods.IOleInPlaceUIWindow doc, Boolean fFrameWindow)
        {
            return BaseHandler.ResizeBorder(rect, doc, fFrameWindow);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.TranslateAccelerator(ref NativeMethods.MSG msg, ref Guid group, int nCmdID)
        {
            // The wrapped handler receives copies of msg and group. Any change it makes to them is
            // not written back, so the caller's values stay as they came in.
            NativeMethods.MSG msgCopy = msg;
            Guid groupCopy = group;
            return BaseHandler.TranslateAccelerator(ref msgCopy, ref groupCopy, nCmdID);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.GetOptionKeyPath(String[] pbstrKey, int dw)
        {
            return BaseHandler.GetOptionKeyPath(pbstrKey, dw);
        }

        /// <summary>
        /// This and the methods below pass their out parameters straight through, so the wrapped
        /// handler's outputs reach the caller directly.
        /// </summary>
        int UnsafeNativeMethods.IDocHostUIHandler.GetDropTarget(UnsafeNativeMethods.IOleDropTarget pDropTarget, out UnsafeNativeMethods.IOleDropTarget ppDropTarget)
        {
            return BaseHandler.GetDropTarget(pDropTarget, out ppDropTarget);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.GetExternal(out Object ppDispatch)
        {
            return BaseHandler.GetExternal(out ppDispatch);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.TranslateUrl(int dwTranslate, String strURLIn, out String pstrURLOut)
        {
            return BaseHandler.TranslateUrl(dwTranslate, strURLIn, out pstrURLOut);
        }

        int UnsafeNativeMethods.IDocHostUIHandler.FilterDataObject(System.Runtime.InteropServices.ComTypes.IDataObject pDO, out System.Runtime.InteropServices.ComTypes.IDataObject ppDORet)
        {
            return BaseHandler.FilterDataObject(pDO, out ppDORet);
        }
    }
}
