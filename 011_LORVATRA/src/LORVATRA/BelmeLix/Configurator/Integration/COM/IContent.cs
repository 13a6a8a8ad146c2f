/*
 * COM collection of content entries as plain strings, returned together as a SAFEARRAY by
 * GetValues, with a separate Count.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("6991D2BF-7E6E-44aa-9D05-855C46F1F622"), ComVisible(true)]
    public interface IContent
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetValues();

        [DispId(2)]
        int Count { get; }
    }
}
