using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// The configuration summary
    /// </summary>
    [DataContract]
    public class ConfigurationSummary
    {
        /// <summary>
        /// Header
        /// </summary>
        [DataMember(IsRequired = true)]
        public string HeaderId;

        /// <summary>
        /// Detail
        /// </summary>
        [DataMember(IsRequired = true)]
        public string DetailId;

        /// <summary>
        /// Message returned from the configurator
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Message;

        /// <summary>
        /// Variant key returned from the configurator (generated at configuration time)
        /// </summary>
        [DataMember(IsRequired = true)]
        public string VariantKey;
        
        /// <summary>
        /// The configuration result
        /// </summary>
        [DataMember(IsRequired = true)]
        public ConfigurationResult Result;


        /// <summary>
        /// Input parameters from the last invocation
        /// </summary>
        [DataMember(IsRequired = true)]
        public InputParameters InputParameters;

        /// <summary>
        /// Commit parameters from the last invocation
        /// </summary>
        [DataMember(IsRequired = true)]
        public CommitParameter[] CommitParameters;

        /// <summary>
        /// Summary details of the configuration (usually configured properties)
        /// </summary>
        [DataMember(IsRequired = true)]
        public SummaryDetail[] SummaryDetails;
        
        /// <summary>
        /// Pricing details (the pricing information returned from the configurator)
        /// </summary>
        [DataMember(IsRequired = true)]
        public Detail[] PricingDetails;

        /// <summary>
        /// Order details (the order information from the configurator)
        /// </summary>
        [DataMember(IsRequired = true)]
        public Detail[] OrderDetails;

        /// <summary>
        /// Proofing details (the proofing information from the configurator - InDesign)
        /// </summary>
        [DataMember(IsRequired = false)]
        public Detail[] ProofingDetails;
      
        /// <summary>
        /// Http urls (relative to the configurator web application) where content generated from the configurator can be accessed.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string[] Content;
    }
}
