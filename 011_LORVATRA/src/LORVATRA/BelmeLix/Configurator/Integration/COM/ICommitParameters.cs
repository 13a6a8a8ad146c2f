/*
 * Read-only COM collection of commit parameters. GetValues returns them all as a SAFEARRAY, which
 * scripting and VB clients can iterate, GetValue and Contains look one up by name, and Count gives
 * a size.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("74D5225A-5A1B-4396-A858-4C2F23E63CF2"), ComVisible(true)]
    public interface ICommitParameters
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        ICommitParameter[] GetValues();

        [DispId(2)]
        ICommitParameter GetValue(string name);

        [DispId(3)]
        int Count { get; }

        [DispId(4)]
        bool Contains(string name);
    }
}
