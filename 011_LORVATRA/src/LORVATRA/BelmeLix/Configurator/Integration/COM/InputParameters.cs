/*
 * Collects what a COM caller supplies to start or load a configuration: identifiers, part,
 * profile, mode, rapid options and integration parameters. Both collections are created with the
 * object and exposed read-only, so callers add to them instead of replacing them. Each new
 * instance starts with an exchange rate of 1 and currency code USD.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("96C69540-2716-4e39-8940-98E2EBAFD44B")]
    [ProgId("LORVATRAHostServices.InputParameters")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class InputParameters : IInputParameters
    {
        private readonly RapidOptions _InputConfigValues = new RapidOptions();
        private readonly IntegrationParameters _IntegrationParameters = new IntegrationParameters();

        public InputParameters()
        {
            SetExchangeRate(1, "USD");
        }

        public string PartNamespace { get; set; }
        public string PartNumber { get; set; }
        public string HeaderId { get; set; }
        public string DetailId { get; set; }
        public string SourceHeaderId { get; set; }
        public string SourceDetailId { get; set; }
        public string Profile { get; set; }
        public string VariantKey { get; set; }
        public ConfigurationMode Mode { get; set; }

        /// <summary>
        /// Setting an integer that ConfigurationMode does not define throws
        /// ArgumentOutOfRangeException before Mode is touched.
        /// </summary>
        public int ModeAsInt
        {
            get { return (int) Mode; }
            set
            {
                if (!Enum.IsDefined(typeof (ConfigurationMode), value))
                {
                    throw new ArgumentOutOfRangeException("value", "Invalid ConfigurationMode:" + value);
                }
                Mode = (ConfigurationMode) value;
            }
        }

        public RapidOptions RapidOptions
        {
            get { return _InputConfigValues; }
        }

        public IntegrationParameters IntegrationParameters
        {
            get { return _IntegrationParameters; }
        }

        /// <summary>
        /// Calling this again overwrites both entries in place instead of adding duplicates,
        /// because the setters update an existing name.
        /// </summary>
        public void SetExchangeRate(double exchangeRate, string targetCurrencyCode)
        {
            _IntegrationParameters.SetValueNumber("ExchangeRate", exchangeRate);
            _IntegrationParameters.SetValueString("CurrencyCode", targetCurrencyCode);
        }
    }
}
