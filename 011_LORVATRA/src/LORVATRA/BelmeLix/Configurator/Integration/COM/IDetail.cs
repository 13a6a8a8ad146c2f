/*
 * Read-only COM view of one detail line: two sequence numbers, a print code, a description and a
 * value. It also gives its DetailType and data type, each as enum and as int (DetailType Summary
 * 0, Pricing 1, Order 2). Value is a string whatever Type says.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("6FDE0C09-EBB1-429b-B06E-4A56B80E2956"), ComVisible(true)]
    public interface IDetail
    {
        [DispId(1)]
        int PrintSequence { get; }

        [DispId(2)]
        int DetailSequence { get; }

        [DispId(3)]
        string PrintCode { get; }

        [DispId(4)]
        string Description { get; }

        [DispId(5)]
        DetailType DetailType { get; }

        [DispId(6)]
        int DetailTypeAsInt { get; }

        [DispId(7)]
        ConfigurationDataType Type { get; }

        [DispId(8)]
        int TypeAsInt { get; }

        [DispId(9)]
        string Value { get; }
    }
}
