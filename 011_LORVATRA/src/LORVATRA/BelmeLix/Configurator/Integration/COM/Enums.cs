/*
 * Declares the COM-visible enums of the integration API, each with a fixed Guid so COM sees a
 * stable type identity. Values are implicit and count from zero in declaration order, which is
 * what the AsInt properties expose. For example, ConfigurationResult gives Successful 0, Error 1,
 * Partial 2, Cancelled 3, Queued 4 and Processing 5, so inserting a member shifts the numbers
 * clients hold.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("137E68D4-04DD-4D88-A321-4BD12D81DCD2"), ComVisible(true)]
    public enum ConfigurationMode
    {
        InteractiveRuleset,
        PostConfigurationRuleset,
        Constraints
    }

    [Guid("bd1be535-79dc-4faf-929f-cf29e2265003"), ComVisible(true)]
    public enum ConfigurationResult
    {
        Successful,
        Error,
        Partial,
        Cancelled,
        Queued,
        Processing
    }

    [Guid("a6b9c29b-5379-4ee7-9625-452a7bc21b93"), ComVisible(true)]
    public enum ConfigurationDataType
    {
        Boolean,
        String,
        Number,
        DateTime,
        BooleanArray,
        StringArray,
        NumberArray,
        Collection
    }

    [Guid("AECFA68C-5D93-4aaf-8F2F-C22566B2956C"), ComVisible(true)]
    public enum DetailType
    {
        Summary, Pricing, Order
    }
}
