/*
 * Gathers the result of a configuration run: message, result code, the input parameters behind it,
 * commit parameters, detail lists and content. The constructor wraps each incoming sequence in its
 * collection type and replaces a null sequence with an empty one. Consumers can therefore
 * enumerate every collection without null checks. HeaderId and DetailId come from the input
 * parameters and are not passed separately.
 */
using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public class ConfigurationSummary
    {
        /// <summary>
        /// Delegates to the full constructor and passes string.Empty as the variant key.
        /// </summary>
        public ConfigurationSummary(
               string message
             , ConfigurationResult result
             , InputParameters inputParameters
             , IEnumerable<CommitParameter> commitParameters
             , IEnumerable<SummaryDetail> summaryDetail
             , IEnumerable<Detail> pricingDetails
             , IEnumerable<Detail> orderDetails
             , IEnumerable<Detail> proofingDetails
             , IEnumerable<string> content)
            : this(message, result, inputParameters, commitParameters, summaryDetail, pricingDetails, orderDetails, proofingDetails, content, string.Empty)
        { }

        public ConfigurationSummary(
               string message
             , ConfigurationResult result
             , InputParameters inputParameters
             , IEnumerable<CommitParameter> commitParameters
             , IEnumerable<SummaryDetail> summaryDetail
             , IEnumerable<Detail> pricingDetails
             , IEnumerable<Detail> orderDetails
             , IEnumerable<Detail> proofingDetails
             , IEnumerable<string> content
             , string variantKey)
        {


            // the returned primary key for the header and detail
            HeaderId = inputParameters.HeaderId;
            // inputParameters must not be null, because reading its HeaderId just above throws
            // NullReferenceException otherwise.
            DetailId = inputParameters.DetailId;

            Message = message;
            Result = result;

            VariantKey = variantKey;

            InputParameters = inputParameters;

            // A null sequence becomes an empty collection, and a non-null one is passed as it is
            // to the wrapper's constructor.
            CommitParameters = commitParameters == null ?
                        new CommitParameterCollection(new List<CommitParameter>())
                        : new CommitParameterCollection(commitParameters);

            SummaryDetails = summaryDetail == null ?
                        new SummaryDetailList(new List<SummaryDetail>())
                        : new SummaryDetailList(summaryDetail);

            PricingDetails = pricingDetails == null ?
                        new DetailList(new List<Detail>())
                        : new DetailList(pricingDetails);

            OrderDetails = orderDetails == null ?
                        new DetailList(new List<Detail>())
                        : new DetailList(orderDetails);

            ProofingDetails = proofingDetails == null ?
                        new DetailList(new List<Detail>())
                        : new DetailList(proofingDetails);

            // Content holds the caller's sequence when one is given, and an empty array when it is
            // null.
            Content = content ?? new string[0];
        }

        public string HeaderId { get; private set; }
        public string DetailId { get; private set; }
        public string Message { get; private set; }
        public ConfigurationResult Result { get; private set; }
        public string VariantKey { get; private set; }
        /// <summary>
        /// Computed from Result on every read.
        /// </summary>
        public int ResultAsInt { get { return (int)Result; } }
        /// <summary>
        /// Holds the same InputParameters object that was passed in. HeaderId and DetailId were
        /// copied from it at construction and do not follow later changes.
        /// </summary>
        public InputParameters InputParameters { get; private set; }
        public CommitParameterCollection CommitParameters { get; private set; }
        public SummaryDetailList SummaryDetails { get; private set; }
        public DetailList PricingDetails { get; private set; }
        public DetailList OrderDetails { get; private set; }
        public DetailList ProofingDetails { get; private set; }
        public IEnumerable<string> Content { get; private set; }
    }
}
