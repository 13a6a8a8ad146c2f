/*
 * Deletes every WinINet URL cache entry whose source URL contains the configurator address. It
 * enumerates the cache through one unmanaged buffer that FindFirstUrlCacheEntry and
 * FindNextUrlCacheEntry refill on each step. When the API reports the buffer too small, the buffer
 * is regrown. The enumeration handle and the buffer are released once the API reports no more
 * items.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace VelviZo
{
    public static class DormeniaCache
    {
        /// <summary>
        /// Walks the whole WinINet URL cache and deletes entries whose source URL contains the
        /// configurator address.
        /// </summary>
        public static void ClearDormeniaInternetCache()
        {
            // The first call passes no buffer and a size of 0, so WinINet writes the size that the
            // first entry needs into this variable.
            int cacheEntryInfoBufferSizeInitial = 0;
            int cacheEntryInfoBufferSize = 0;
            IntPtr cacheEntryInfo = IntPtr.Zero;

            IntPtr enumHandle = WinINet.FindFirstUrlCacheEntry(null, IntPtr.Zero, ref cacheEntryInfoBufferSizeInitial);
            // An empty cache ends the method here, before any memory is allocated.
            if ((enumHandle == IntPtr.Zero) && (Marshal.GetLastWin32Error() == WinINet.ERROR_NO_MORE_ITEMS))
                return;

            cacheEntryInfoBufferSize = cacheEntryInfoBufferSizeInitial;
            cacheEntryInfo = Marshal.AllocHGlobal(cacheEntryInfoBufferSize);
            // The second call, now with a buffer of the reported size, fills it with the first
            // entry so the loop can read it straight away.
            enumHandle = WinINet.FindFirstUrlCacheEntry(null, cacheEntryInfo, ref cacheEntryInfoBufferSizeInitial);

            WinINet.INTERNET_CACHE_ENTRY_INFOA internetCacheEntry;
            while (true)
            {
                internetCacheEntry = (WinINet.INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(cacheEntryInfo, typeof(WinINet.INTERNET_CACHE_ENTRY_INFOA));
                // The size argument is in/out and gets overwritten by each call, so it is reset to
                // the real buffer size before the next call.
                cacheEntryInfoBufferSizeInitial = cacheEntryInfoBufferSize;

                if (Marshal.PtrToStringAnsi(internetCacheEntry.lpszSourceUrlName).Contains("http://www.door-configurator.example/Configurator"))
                {
                    WinINet.DeleteUrlCacheEntry(internetCacheEntry.lpszSourceUrlName);
                }

                // The entry that was just read may have been deleted. Enumeration continues from
                // the handle, and the next entry is written over the same buffer.
                if (!WinINet.FindNextUrlCacheEntry(enumHandle, cacheEntryInfo, ref cacheEntryInfoBufferSizeInitial))
                {
                    int lastError = Marshal.GetLastWin32Error();
                    if (lastError == WinINet.ERROR_NO_MORE_ITEMS)
                    {
                        break;
                    }
                    else if (lastError == WinINet.ERROR_INSUFFICIENT_BUFFER)
                    {
                        // WinINet has put the size it needs into the in/out variable. The buffer
                        // is grown to that size, and the same entry is fetched again so the next
                        // pass of the loop reads it.
                        cacheEntryInfoBufferSize = cacheEntryInfoBufferSizeInitial;
                        cacheEntryInfo = Marshal.ReAllocHGlobal(cacheEntryInfo, (IntPtr)cacheEntryInfoBufferSize);
                        WinINet.FindNextUrlCacheEntry(enumHandle, cacheEntryInfo, ref cacheEntryInfoBufferSizeInitial);
                    }
                }
            }
            // The handle is closed before the buffer it wrote into is freed.
            WinINet.FindCloseUrlCache(enumHandle);
            Marshal.FreeHGlobal(cacheEntryInfo);
        }
    }
}
