/*
 * Exposes one committed parameter to COM as read-only name, value and type. TypeAsInt gives the
 * type as a plain int, Boolean 0 through Collection 7, and the DispIds fix late-bound member
 * lookup.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("71AD4AE6-E52E-45a9-834B-DB4AB7A0032A"), ComVisible(true)]
    public interface ICommitParameter
    {
        [DispId(1)]
        string Name { get; }

        [DispId(2)]
        string Value { get; }

        [DispId(3)]
        ConfigurationDataType Type { get; }

        [DispId(4)]
        int TypeAsInt { get; }
    }
}
