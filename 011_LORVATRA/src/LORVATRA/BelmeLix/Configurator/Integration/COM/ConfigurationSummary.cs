/*
 * Carries the outcome of a configuration run to COM clients: identifiers, message, result code,
 * and the parameter, detail and content collections. The internal constructor sets every value
 * once, and all are exposed read-only. The parameterless constructor leaves every reference
 * property null and Result at its default enum value.
 */
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [ComVisible(true)]
    [Guid("3334130C-47EA-4da6-A213-13EB7931EAA8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConfigurationSummary : IConfigurationSummary
    {
        internal ConfigurationSummary() { }
        
        /// <summary>
        /// Copies each argument into its property without checks, so a null argument becomes a null
        /// property. newHeaderId and newDetailId go to HeaderId and DetailId, and systemValues
        /// becomes Parameters.
        /// </summary>
        internal ConfigurationSummary(
            // Summary
            string commitDate,
            string configurationCode,
            string newHeaderId,
            string newDetailId,
            string message,
            bool partialSave,
            ConfigurationResult configurationResult,
            string templateCode,
            ICommitParameters systemValues,
            IInputParameters inputParameters, 
            IDetails summaryDetails,
            IDetails pricingDetails,
            IDetails orderDetails,
            IDetails proofingDetails,
            IContent content,
            string variantKey)
        {
            // Summary
            CommitDate = commitDate;
            ConfigurationCode = configurationCode;
            HeaderId = newHeaderId;
            DetailId = newDetailId;
            Message = message;
            Result = configurationResult;
            TemplateCode = templateCode;

            Parameters = systemValues;

            InputParameters = inputParameters;

            VariantKey = variantKey;
            
            //Return data sets & collections
            SummaryDetails = summaryDetails;
            PricingDetails = pricingDetails;
            OrderDetails = orderDetails;
            ProofingDetails = proofingDetails;
            Content = content;
        }
        
        /// <summary>
        /// The date and time at which this configuration was committed.
        /// </summary>
        public string CommitDate { get; private set; }
        public string ConfigurationCode { get; private set; }
        public string DetailId { get; private set; }
        public string HeaderId { get; private set; }
        public string Message { get; private set; }
        public ICommitParameters Parameters { get; private set; }
        public ConfigurationResult Result { get; private set; }
        /// <summary>
        /// Exposes Result as its underlying integer value for COM callers. It is computed on every
        /// read.
        /// </summary>
        public int ResultAsInt { get { return (int)Result; } }
        public string TemplateCode { get; private set; }
        public IInputParameters InputParameters { get; private set; }
        public string VariantKey { get; private set; }
        /// <summary>
        /// The four detail sets and Content hold the references passed in, not copies.
        /// </summary>
        public IDetails SummaryDetails { get; private set; }
        public IDetails PricingDetails { get; private set; }
        public IDetails OrderDetails { get; private set; }
        public IDetails ProofingDetails { get; private set; }
        public IContent Content { get; private set; }
    }
}
