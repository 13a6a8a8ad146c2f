/* Stand-in for Windows' wininet.dll (URL-cache calls only): NOT WinINet. Linux has no Internet
 * Explorer cache, so this is an empty cache: finding the first entry fails with
 * ERROR_NO_MORE_ITEMS. Mono reads errno as the last error of a SetLastError call. */
#include <errno.h>
#include <stddef.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_NO_MORE_ITEMS 259

void *FindFirstUrlCacheEntryA(const char *pattern, void *entry, unsigned int *size)
{
    errno = ERROR_NO_MORE_ITEMS;
    return NULL;
}

int FindNextUrlCacheEntryA(void *find, void *entry, unsigned int *size)
{
    errno = ERROR_NO_MORE_ITEMS;
    return 0;
}

int DeleteUrlCacheEntryA(const char *url)
{
    errno = ERROR_FILE_NOT_FOUND;
    return 0;
}

int FindCloseUrlCache(void *find)
{
    errno = find == NULL ? ERROR_INVALID_HANDLE : 0;
    return find != NULL;
}
