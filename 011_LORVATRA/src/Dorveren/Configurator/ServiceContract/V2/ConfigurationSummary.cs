/*
 * Defines the summary of one configuration: its ids, message and variant key, the result, the
 * input parameters it used, commit parameters, and arrays of summary, pricing, order and proofing
 * details.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "ConfigurationSummary", Namespace = "http://dorveren.com/pcm/v2")]
    public class ConfigurationSummary
    {
        [DataMember(Name = "HeaderId", IsRequired = true)]
        public string HeaderId;

        [DataMember(Name = "DetailId", IsRequired = true)]
        public string DetailId;

        [DataMember(Name = "Message", IsRequired = true)]
        public string Message;

        [DataMember(Name = "VariantKey", IsRequired = true)]
        public string VariantKey;

        [DataMember(Name = "Result", IsRequired = true)]
        public ConfigurationResult Result;

        [DataMember(Name = "InputParameters", IsRequired = true)]
        public InputParameters InputParameters;

        /// <summary>
        /// Each entry is the recursive CommitParameter type, so it may carry its own nested values.
        /// </summary>
        [DataMember(Name = "CommitParameters", IsRequired = true)]
        public CommitParameter[] CommitParameters;

        [DataMember(Name = "SummaryDetails", IsRequired = true)]
        public SummaryDetail[] SummaryDetails;

        [DataMember(Name = "PricingDetails", IsRequired = true)]
        public Detail[] PricingDetails;

        [DataMember(Name = "OrderDetails", IsRequired = true)]
        public Detail[] OrderDetails;

        /// <summary>
        /// ProofingDetails and Content are the only optional members here. After deserialization
        /// they are null when the sender leaves them out, while every other member must appear in
        /// the payload.
        /// </summary>
        [DataMember(Name = "ProofingDetails", IsRequired = false)]
        public Detail[] ProofingDetails;

        [DataMember(Name = "Content", IsRequired = false)]
        public string[] Content;
    }
}
