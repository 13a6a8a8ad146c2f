/*
 * COM collection of IDetail entries, returned all at once as a SAFEARRAY by GetValues, alongside a
 * Count property.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("F1C51A4E-1353-4621-A16A-9B9BB40CBD1A"), ComVisible(true)]
    public interface IDetails
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        IDetail[] GetValues();

        [DispId(2)]
        int Count { get; }
    }
}
