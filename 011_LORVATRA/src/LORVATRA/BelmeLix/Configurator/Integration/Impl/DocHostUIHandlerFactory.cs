/*
 * Builds a DocHostUIHandler around the handler found through a document's client site and turns on
 * redirect notification in the wrapper's flags.
 */
using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    internal class DocHostUIHandlerFactory : IDocHostUIHandlerFactory
    {
        public UnsafeNativeMethods.IDocHostUIHandler CreateFromExisting(ICustomDoc customDoc)
        {
            if (customDoc == null)
            {
                throw new ArgumentNullException("customDoc");
            }

            UnsafeNativeMethods.IDocHostUIHandler handler = GetDocHostUIHandler(customDoc);
            DocHostUIHandler modHandler = new DocHostUIHandler(handler);
            modHandler.Flags |= NativeMethods.DOCHOSTUIFLAG.ENABLE_REDIRECT_NOTIFICATION;
            return modHandler;
        }

        private static UnsafeNativeMethods.IDocHostUIHandler GetDocHostUIHandler(ICustomDoc customDoc)
        {
            // If customDoc is not an IOleObject or its client site lacks IDocHostUIHandler, these
            // COM casts throw InvalidCastException.
            UnsafeNativeMethods.IOleObject oleObject = (UnsafeNativeMethods.IOleObject)customDoc;
            UnsafeNativeMethods.IOleClientSite clientSite = oleObject.GetClientSite();
            return (UnsafeNativeMethods.IDocHostUIHandler)clientSite;
        }
    }
}
