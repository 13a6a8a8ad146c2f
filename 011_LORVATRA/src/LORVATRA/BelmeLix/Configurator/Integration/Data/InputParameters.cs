using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Represents the data that is being passed to the Configurator or as part of Rapid
    /// </summary>
    public class InputParameters
    {


        /// <summary>
        /// Every string identifier starts empty rather than null. VariantKey is not set here, so it
        /// starts as null.
        /// </summary>
        public InputParameters()
        {
            HeaderId = string.Empty;
            SourceHeaderId = string.Empty;
            DetailId = string.Empty;
            SourceDetailId = string.Empty;
            Profile = string.Empty;
            PartNumber = string.Empty;
            PartNamespace = string.Empty;
            Mode = ConfigurationMode.InteractiveRuleset;
            // This must be created before SetExchangeRate below, which writes into this
            // collection.
            IntegrationParameters = new IntegrationParameterCollection();
            RapidOptions = new RapidOptionList();
            //Defaults to 1<->USD, but should be overridden!
            SetExchangeRate(1M, "USD");
        }


        /// <summary>
        /// Unique identifier for the Header - left unchanged when passed back or when a line is changed or created
        /// Commonly an Order ID or an Opportunity ID
        /// </summary>
        public String HeaderId { get; set; }


        /// <summary>
        /// Unique identifier for the Detail Line - left unchanged when passed back - changed if a line is created
        /// Commonly a line number
        /// </summary>
        public String DetailId { get; set; }


        /// <summary>
        /// Identifier for the Header of an existing, previously quoted order used as a model/source of integration data
        /// When this value is specified for a new variant creation request, all properties are populated from the values found in
        /// the other order/line instead of with the PartNumber/PartNamespace
        /// </summary>
        public String SourceHeaderId { get; set; }


        /// <summary>
        /// Identifier for the Detail line of an existing, previously quoted order - used in conjunction with SourceHeaderID
        /// </summary>
        public String SourceDetailId { get; set; }


        /// <summary>
        /// Part Namespace (updated when passed back)
        /// </summary>
        public String PartNamespace { get; set; }


        /// <summary>
        /// Part Number (updated when passed back)
        /// </summary>
        public String PartNumber { get; set; }


        /// <summary>
        /// The Mode of Configurator Execution requested by the outside client
        /// </summary>
        public ConfigurationMode Mode { get; set; }


        public string VariantKey { get; set; }


        /// <summary>
        /// Used to pass additional information resulting from a profile's use of Misc 1,2,and 3 attributes back through Rapid
        /// For example, a specific profile could use that value to provider an advanced estimate type like:
        ///     NORMAL: No special configuration options
        ///     BESTCASE: All parts are in stock now
        ///     WORSTCASE: No parts are in stock, and all parts need the maximum lead time
        ///     REALTIME: Parts are named on the fly if they come into stock during configuration
        /// 
        /// This is a profile-specific feature and does not have relevance outside the context of custom
        /// profile/Configurator/Rapid integration functionality.
        /// </summary>
        public string Profile { get; set; }


        /// <summary>
        /// Sets the exchange rate and the target currency code.
        /// </summary>
        /// <param name="exchangeRate"></param>
        /// <param name="targetCurrencyCode"></param>
        public void SetExchangeRate(Decimal exchangeRate, String targetCurrencyCode)
        {
            // The rate is stored as a Nullable<Decimal> under "ExchangeRate", and the code under
            // "CurrencyCode". Calling this again overwrites both keys, so the constructor's 1 /
            // USD default is replaced, not added to.
            IntegrationParameters.SetValue("ExchangeRate", new Nullable<Decimal>(exchangeRate));
            IntegrationParameters.SetValue("CurrencyCode", targetCurrencyCode);

        }


        /// <summary>
        /// A collection of Parameter/Value pairs that will be passed into the Dispatcher's initialization
        /// </summary>
        public IntegrationParameterCollection IntegrationParameters { get; private set; }


        /// <summary>
        /// A collection of option rules that will be applied to the Dispatcher during initialization
        /// </summary>
        public RapidOptionList RapidOptions { get; private set; }

        /// <summary>
        /// Builds a copy that can be changed without touching this instance. The parameter
        /// collection and every option are cloned rather than shared. VariantKey is not copied, so
        /// the copy's VariantKey is null.
        /// </summary>
        public InputParameters Clone()
        {
            // The constructor already writes the 1 / USD exchange rate. The assignment of
            // IntegrationParameters below replaces that collection wholesale, so the source's rate
            // and currency carry over.
            InputParameters retVal = new InputParameters();
            retVal.HeaderId = this.HeaderId;
            retVal.DetailId = this.DetailId;
            retVal.SourceHeaderId = this.SourceHeaderId;
            retVal.SourceDetailId = this.SourceDetailId;
            retVal.PartNamespace = this.PartNamespace;
            retVal.PartNumber = this.PartNumber;
            retVal.Mode = this.Mode;
            retVal.Profile = this.Profile;
            retVal.IntegrationParameters = this.IntegrationParameters.Clone();
            // retVal.RapidOptions starts empty from its constructor and has a private setter, so
            // options are appended one by one. An empty source list gives an empty copy.
            foreach (RapidOption ro in this.RapidOptions)
            {
                retVal.RapidOptions.Add(ro.Clone());
            }
            return retVal;
        }
    }
}
