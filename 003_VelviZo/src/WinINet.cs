/*
 * Declares the WinINet calls for walking and deleting URL cache entries. Enumeration starts with
 * FindFirstUrlCacheEntry, which returns a find handle, continues with FindNextUrlCacheEntry on
 * that handle, and ends with FindCloseUrlCache. Each entry is written into a buffer the caller
 * allocates and reads as INTERNET_CACHE_ENTRY_INFOA.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviZo
{
    /// <summary>
    /// WinINet URL-cache calls as DormeniaCache uses them (ANSI forms).
    /// </summary>
    public static class WinINet
    {
        /// <summary>
        /// A too-small buffer fails with this code, and the ref size argument then holds the needed
        /// byte count for a retry.
        /// </summary>
        public const int ERROR_INSUFFICIENT_BUFFER = 122;
        /// <summary>
        /// Marks the end of the enumeration.
        /// </summary>
        public const int ERROR_NO_MORE_ITEMS = 259;

        /// <summary>
        /// Sequential layout keeps field order and offsets matching the native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct INTERNET_CACHE_ENTRY_INFOA
        {
            public uint dwStructSize;
            /// <summary>
            /// Points into the same entry buffer, so it is valid only while that buffer is kept.
            /// </summary>
            public IntPtr lpszSourceUrlName;
            public IntPtr lpszLocalFileName;
            public uint CacheEntryType;
            public uint dwUseCount;
            public uint dwHitRate;
            public uint dwSizeLow;
            public uint dwSizeHigh;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastModifiedTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ExpireTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastSyncTime;
            public IntPtr lpHeaderInfo;
            public uint dwHeaderInfoSize;
            public IntPtr lpszFileExtension;
            public uint dwExemptDelta;
        }

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "FindFirstUrlCacheEntryA")]
        public static extern IntPtr FindFirstUrlCacheEntry(string lpszUrlSearchPattern, IntPtr lpFirstCacheEntryInfo, ref int lpdwFirstCacheEntryInfoBufferSize);

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "FindNextUrlCacheEntryA")]
        public static extern bool FindNextUrlCacheEntry(IntPtr hFind, IntPtr lpNextCacheEntryInfo, ref int lpdwNextCacheEntryInfoBufferSize);

        /// <summary>
        /// Takes a pointer, so an entry's lpszSourceUrlName can be passed as it is.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Ansi, EntryPoint = "DeleteUrlCacheEntryA")]
        public static extern bool DeleteUrlCacheEntry(IntPtr lpszUrlName);

        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool FindCloseUrlCache(IntPtr hEnumHandle);
    }
}
