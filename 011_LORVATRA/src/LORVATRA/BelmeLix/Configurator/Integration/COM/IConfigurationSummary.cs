/*
 * Read-only COM view of one configuration result. It combines identifiers (header, detail,
 * variant, template, configuration code), the outcome with its message, and nested COM collections
 * for committed parameters, input parameters, three detail lists and content. Result and
 * ResultAsInt give the same outcome as enum and int, e.g. Queued is 4. CommitDate is a string, so
 * its format is whatever the implementation writes.
 */
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("22E5D9EC-086C-4692-999B-B6FB7B114BB9"), ComVisible(true)]
    public interface IConfigurationSummary
    {
        [DispId(1)]
        string CommitDate { get; }

        [DispId(2)]
        string ConfigurationCode { get; }

        [DispId(3)]
        string DetailId { get; }

        [DispId(4)]
        string HeaderId { get; }

        [DispId(5)]
        string Message { get; }

        [DispId(6)]
        ICommitParameters Parameters { get; }

        [DispId(7)]
        ConfigurationResult Result { get; }

        [DispId(8)]
        int ResultAsInt { get; }

        [DispId(9)]
        string TemplateCode { get; }

        [DispId(10)]
        IInputParameters InputParameters { get; }

        [DispId(11)]
        string VariantKey { get; }

        /// <summary>
        /// SummaryDetails, PricingDetails and OrderDetails share the IDetails type, and each
        /// IDetail inside also states its own DetailType.
        /// </summary>
        [DispId(12)]
        IDetails SummaryDetails { get; }

        [DispId(13)]
        IDetails PricingDetails { get; }

        [DispId(14)]
        IDetails OrderDetails { get; }

        [DispId(15)]
        IContent Content { get; }
    }
}
