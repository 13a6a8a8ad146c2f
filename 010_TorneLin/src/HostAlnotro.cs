/*
 * Bridges a Rollo host to the LORVATRA configurator service. Start routes each request by its
 * action to one of three paths: a configuration session (interactive or in the background), a copy
 * of a stored configuration, or a place-order dialog whose XML is sent to a server extension.
 * Request values and application settings become configurator input parameters, and the returned
 * summary and full configuration are mapped back into a RolloOutputDataType, including each
 * element's size and operating side. The operating-side helpers convert between a Quavitec side
 * plus axle-continuous flag per element and the Alnotro side values, where a shared axle is marked
 * LeftContinuous on the joined element or RightContinuous on the element before it. Background
 * sessions report through callbacks into a shared volatile field that the calling thread polls,
 * and each caught exception is shown in a message box rather than rethrown.
 */
using RolloLib;
using TorneLinForm;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.BelmeLix.Configurator.Integration.Win;
using static RolloLib.RolloEnums;

namespace TorneLin
{
    /// <summary>
    /// Session results pass through the single m_Result field, which each StartConfiguration call
    /// resets and then waits on, so configuration calls on one instance have to run one at a time.
    /// </summary>
    public class HostAlnotro : RolloLib.RolloHost
    {

        #region Propertys

        /// <summary>
        /// Connection to the configurator service used by every session, copy, load and extension
        /// call; it stays null when creating it in the constructor throws.
        /// </summary>
        private HostServices m_Host;

        // Set by the background callbacks on LORVATRA's threads while StartConfiguration polls it.
        volatile RolloOutputDataType m_Result;

        #endregion

        #region Constructor

        public HostAlnotro()
        {
            // Any exception from reading the settings or creating HostServices is only shown, so
            // the object is still constructed but m_Host is left null.
            try
            {
                //Initialize the host class.  The parameters are read from the configuration file.  Update the configuration file with the correct values.
                m_Host = new HostServices(TorneLin.Properties.Settings.Default.RolloInstanceName,
                                         TorneLin.Properties.Settings.Default.RolloAppName,
                                         TorneLin.Properties.Settings.Default.RolloServiceURL);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Add and Modify both open a configuration session built from the request, so they differ
        /// only in the ids the request carries; the Copy and configuration paths can return null
        /// when they fail.
        /// </summary>
        public override RolloOutputDataType Start(RolloInputParameterType rolloInputParameters)
        {
            RolloOutputDataType RolloOutPut = new RolloOutputDataType();

            // Kept as the answer for RolloAction.None and for any action not listed below.
            RolloOutPut.Result = RolloResult.NoChange;

            switch (rolloInputParameters.Action)
            {
                case RolloAction.Add:
                    {
                        RolloOutPut = StartConfiguration(rolloInputParameters);
                    }
                    break;

                case RolloAction.Modify:
                    {
                        RolloOutPut = StartConfiguration(rolloInputParameters);
                    }
                    break;

                case RolloAction.Copy:
                    {
                        RolloOutPut = CopyConfiguration(rolloInputParameters);
                    }
                    break;

                case RolloAction.PlaceOrder:
                    {
                        RolloOutPut = PlaceOrder(rolloInputParameters);
                    }
                    break;

                case RolloAction.None:
                    {
                        //Should not be.. 
                    }
                    break;

                default:
                    break;
            }

            return RolloOutPut;
        }

        #endregion
        
        #region PlaceOrder

        /// <summary>
        /// Shows the order dialog pre-filled from the request and saved defaults, sends the
        /// confirmed order as XML lines to the server extension and maps the first row of its reply
        /// to the result.
        /// </summary>
        private RolloOutputDataType PlaceOrder(RolloInputParameterType rolloInputParameters)
        {
            RolloOutputDataType RolloOutPut = new RolloOutputDataType();

            // Starting at Error means a reply that matches neither branch below, such as an
            // unexpected first value, is reported as Error.
            RolloOutPut.Result = RolloResult.Error;

            FormPlaceOrder formPlaceOrder = new FormPlaceOrder();

            formPlaceOrder.AlnotroPlaceOrder = GetPlaceOrder(rolloInputParameters);

            if (formPlaceOrder.ShowDialog() == DialogResult.OK)
            {
                string xml = XmlSerialization.Serialize<AlnotroPlaceOrderType>(formPlaceOrder.AlnotroPlaceOrder);

                if (xml != null)
                {
                    //Convert the XML to an array of strings that can be used in the parameters.  The array is split 
                    //on the Windows carriage return line feed 
                    string[] orderLines = xml.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                    //Call the server web service to start the Launch sequence.
                    //ExecuteExtension Parameters. 
                    //The first prameter specifies the extension to execute, 
                    //"AlnotroPlaceOrder"
                    //The second parameter contains a string array that is written to a temporary file
                    object[] Result = m_Host.ExecuteExtension("AlnotroPlaceOrder", orderLines).Tables[0]?.Rows[0]?.ItemArray;

                    // A success reply needs at least three items, while the error branch is only
                    // reached with fewer than three and so matches exactly two items; for example
                    // {"success", "Order accepted", x} gives OK with that message, and {"error",
                    // "Unknown dealer"} gives Error with its text.
                    if (Result != null && Result.Length >= 3)
                    {
                        //First parameter will always be success or error
                        if (Result[0].ToString().Equals("success", StringComparison.OrdinalIgnoreCase))
                        {
                            RolloOutPut.Result = RolloResult.OK;

                            //Second paramter will always be a description or empty
                            RolloOutPut.PlaceOrderResponse.Message = Result[1].ToString();
                        }
                    }
                    else
                    {
                        if (Result != null && Result.Length >= 2)
                        {
                            //First parameter will always be success or error
                            if (Result[0].ToString().Equals("error", StringComparison.OrdinalIgnoreCase))
                            {
                                RolloOutPut.Result = RolloResult.Error;

                                //Second paramter will always be a description or empty
                                RolloOutPut.PlaceOrderResponse.Message = Result[1].ToString();
                            }
                        }
                    }

                }
            }
            else
            {
                // Closing the dialog any way other than OK skips the server call completely.
                RolloOutPut.Result = RolloResult.Cancelled;
            }

            // Runs after both OK and cancel, so the shipping, contact, payment and freight choices
            // in the dialog become the next defaults even when no order was sent.
            SaveDefaultPlaceOrder(formPlaceOrder.AlnotroPlaceOrder);
            formPlaceOrder.Dispose();

            return RolloOutPut;
        }

        /// <summary>
        /// Only the six reusable header fields are stored; dealer id, password, purchase order,
        /// commission and order lines are rebuilt from settings and the request each time. A null
        /// order saves an empty object, which clears the defaults.
        /// </summary>
        private void SaveDefaultPlaceOrder(AlnotroPlaceOrderType alnotroPlaceOrder)
        {
            AlnotroPlaceOrderType defaultPlaceOrder = new AlnotroPlaceOrderType();

            if (alnotroPlaceOrder != null)
            {
                defaultPlaceOrder.ShippingAddressID = alnotroPlaceOrder.ShippingAddressID;
                defaultPlaceOrder.Contact = alnotroPlaceOrder.Contact;
                defaultPlaceOrder.ContactMail = alnotroPlaceOrder.ContactMail;
                defaultPlaceOrder.PaymentMethodId = alnotroPlaceOrder.PaymentMethodId;
                defaultPlaceOrder.FreightTermId = alnotroPlaceOrder.FreightTermId;
                defaultPlaceOrder.FreightCarrierId = alnotroPlaceOrder.FreightCarrierId;
            }

            //Save to settings as default
            TorneLin.Properties.Settings.Default.RolloPlaceOrder = XmlSerialization.Serialize<AlnotroPlaceOrderType>(defaultPlaceOrder);
            TorneLin.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Builds the order shown in the dialog: credentials and order ids come from settings and
        /// the request, the six reusable fields come from the last saved order, and each sales
        /// order becomes one order line.
        /// </summary>
        private AlnotroPlaceOrderType GetPlaceOrder(RolloInputParameterType rolloInputParameters)
        {
            AlnotroPlaceOrderType DefaultPlaceOrder = XmlSerialization.DeserializeString<AlnotroPlaceOrderType>(TorneLin.Properties.Settings.Default.RolloPlaceOrder);
            AlnotroPlaceOrderType PlaceOrderTemplate = new AlnotroPlaceOrderType();

            // Fixed version value written into every order sent to the extension.
            PlaceOrderTemplate.CaaSPlaceOrderVersion = "1";
            PlaceOrderTemplate.DealerId = TorneLin.Properties.Settings.Default.RolloDealerID;
            PlaceOrderTemplate.Password = TorneLin.Properties.Settings.Default.RolloPassword;
            PlaceOrderTemplate.PurchaseOrderId = rolloInputParameters.PlaceOrder.PurchaseOrderId;
            PlaceOrderTemplate.Commission = rolloInputParameters.PlaceOrder.Commission;

            // When the stored string yields no object, the six default fields stay at their
            // AlnotroPlaceOrderType defaults.
            if (DefaultPlaceOrder != null)
            {
                PlaceOrderTemplate.ShippingAddressID = DefaultPlaceOrder.ShippingAddressID;
                PlaceOrderTemplate.Contact = DefaultPlaceOrder.Contact;
                PlaceOrderTemplate.ContactMail = DefaultPlaceOrder.ContactMail;
                PlaceOrderTemplate.PaymentMethodId = DefaultPlaceOrder.PaymentMethodId;
                PlaceOrderTemplate.FreightTermId = DefaultPlaceOrder.FreightTermId;
                PlaceOrderTemplate.FreightCarrierId = DefaultPlaceOrder.FreightCarrierId;
            }

            foreach (SalesOrderType salesOrder in rolloInputParameters.PlaceOrder.SalesOrderList)
            {
                SalesOrderLineType salesOrderLine = new SalesOrderLineType();
                salesOrderLine.LineNumber = salesOrder.Index;
                salesOrderLine.HeaderID = salesOrder.HeaderID;
                salesOrderLine.DetailID = salesOrder.DetailID;
                // The part number is the description text of the shutter type enum, the same value
                // GetInputParameters sends as PartNumber.
                salesOrderLine.PartNumber = salesOrder.ShutterType.GetDescription();
                salesOrderLine.Quantity = salesOrder.Quantity;
                salesOrderLine.QuantityUnit = TorneLin.Properties.Settings.Default.RolloUOM;
                salesOrderLine.UnitPrice = (decimal)salesOrder.UnitPrice;
                // The currency code is the same setting that GetInputParameters passes as the
                // exchange-rate value.
                salesOrderLine.CurrencyCode = TorneLin.Properties.Settings.Default.RolloExchangeRateVal;
                salesOrderLine.Commission = salesOrder.Commission;

                PlaceOrderTemplate.SalesOrderLines.Add(salesOrderLine);
            }

            return PlaceOrderTemplate;
        }

        #endregion

        #region Start Configuration

        /// <summary>
        /// Runs one configuration session and returns the result that a callback stored in
        /// m_Result; this can be null if an exception is caught before any callback runs.
        /// </summary>
        private RolloOutputDataType StartConfiguration(RolloInputParameterType rolloInputParameters)
        {
            // Clearing the field first makes the wait below last until this session reports; a
            // leftover result from an earlier call would end it at once.
            m_Result = null;

            try
            {
                if (rolloInputParameters.Background)
                {
                    //Launch the session in the background.  Define the input parameters and the Configuration Summary callback method
                    m_Host.RunBackground(GetInputParameters(rolloInputParameters), ConfigSumCallBack, InputParamErrorCallBack);

                    //Wait until to see if background process returns a configuration in the Callback method (ConfigSumCallBack), or if there was a problem obtaining the configuration (InputParamErrorCallBack)
                    while (m_Result == null)
                    {
                        // Polls every 100 ms until ConfigSumCallBack or InputParamErrorCallBack
                        // stores a non-null result from another thread; the field is volatile so
                        // this loop sees that write.
                        System.Threading.Thread.Sleep(100);
                    }
                }
                else
                {
                    // The interactive run returns its summary directly, and it goes through the
                    // same callback so both modes fill m_Result the same way.
                    ConfigSumCallBack(m_Host.RunInteractive(GetInputParameters(rolloInputParameters), "Alnotro Konfigurator"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }

            return m_Result;
        }

        /// <summary>
        /// Called by the background run when input parameters fail and by ConfigSumCallBack when
        /// evaluation throws; with a null exception nothing is shown, but the non-null Error result
        /// still ends the background wait.
        /// </summary>
        private void InputParamErrorCallBack(InputParameters inputParam, Exception ex)
        {
            if (ex != null)
            {
                MessageBox.Show(ex.Message, "Error");
            }

            RolloOutputDataType errorResult = new RolloOutputDataType();
            errorResult.Result = RolloResult.Error;
            m_Result = errorResult;
        }

        /// <summary>
        /// A failure while evaluating is shown and stored as an Error result, so the background
        /// wait ends; LORVATRA would otherwise drop the exception on its thread.
        /// </summary>
        private void ConfigSumCallBack(ConfigurationSummary configSum)
        {
            try
            {
                m_Result = EvaluateConfiguration(configSum);
            }
            catch (Exception ex)
            {
                // The null-conditional keeps a null summary from throwing a second time inside
                // this handler.
                InputParamErrorCallBack(configSum?.InputParameters, ex);
            }
        }

        #endregion

        #region Copy Configuration

        /// <summary>
        /// Copies the source configuration to the target ids and evaluates it; any result other
        /// than Success, or a caught exception, returns null to Start.
        /// </summary>
        private RolloOutputDataType CopyConfiguration(RolloInputParameterType rolloInputParameters)
        {
            RolloOutputDataType rolloResultInformation = null;
            ConfigurationSummary configSumm = null;

            try
            {
                //For Copy Configuration return Header and Detail ids to Rollo Host
                //Load the Copy.  
                configSumm = m_Host.Copy(rolloInputParameters.SourceHeaderID, 
                                         rolloInputParameters.SourceDetailID, 
                                         rolloInputParameters.TargetHeaderID, 
                                         rolloInputParameters.TargetDetailID,
                                         false,
                                         true);

                // Error, Cancel and unknown results all leave the answer null, so the host cannot
                // tell them apart.
                switch (configSumm.Result)
                {
                    case ConfigurationResult.Success:
                        rolloResultInformation = EvaluateConfiguration(configSumm);
                        break;
                    case ConfigurationResult.Error:
                        break;
                    case ConfigurationResult.Cancel:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }

            return rolloResultInformation;
        }

        /// <summary>
        /// Returns null after showing the message when loading fails; EvaluateConfiguration turns
        /// that null into an Error result.
        /// </summary>
        private Configuration LoadConfiguration(string HeaderID, string DetailID)
        {
            Configuration configuration = null;

            try
            {
                configuration = m_Host.LoadFullConfiguration(HeaderID, DetailID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }

            return configuration;
        }

        #endregion

        /// <summary>
        /// Maps a request onto configurator input: ids and part data, integration parameters from
        /// settings and the request, and rapid options including one numbered group of four options
        /// per element.
        /// </summary>
        private InputParameters GetInputParameters(RolloInputParameterType rolloInputParameter)
        {
            InputParameters inputParameters = new InputParameters();

            //Configuration data
            inputParameters.HeaderId = rolloInputParameter.HeaderID;
            inputParameters.DetailId = rolloInputParameter.DetailID;
            inputParameters.SourceHeaderId = rolloInputParameter.SourceHeaderID;
            inputParameters.SourceDetailId = rolloInputParameter.SourceDetailID;

            //Optional
            inputParameters.PartNamespace = TorneLin.Properties.Settings.Default.RolloPartNamespace;
            inputParameters.PartNumber = rolloInputParameter.ShutterType.GetDescription();
            // The profile setting is used as a composite format string with the uppercased
            // language code as argument 0; for example with code "de" the {0} becomes "DE".
            inputParameters.Profile = String.Format(TorneLin.Properties.Settings.Default.RolloProfile, rolloInputParameter.LanguageCode.ToUpper());
            inputParameters.SetExchangeRate(TorneLin.Properties.Settings.Default.RolloExchangeRateNr,
                                            TorneLin.Properties.Settings.Default.RolloExchangeRateVal);

            //Required
            inputParameters.IntegrationParameters.Add("DealerID", TorneLin.Properties.Settings.Default.RolloDealerID);
            inputParameters.IntegrationParameters.Add("Password", TorneLin.Properties.Settings.Default.RolloPassword);
            inputParameters.IntegrationParameters.Add("OrderID", rolloInputParameter.OrderID);
            inputParameters.IntegrationParameters.Add("SourceType", rolloInputParameter.ReceiptType);
            inputParameters.IntegrationParameters.Add("Quantity", rolloInputParameter.Quantity);

            // These integration values come only from application settings, so every session of
            // this host sends the same ones.
            inputParameters.IntegrationParameters.Add("CountryDelivery", TorneLin.Properties.Settings.Default.RolloCountryDelivery);
            inputParameters.IntegrationParameters.Add("LanguageEditor", TorneLin.Properties.Settings.Default.RolloLanguageEditor);
            inputParameters.IntegrationParameters.Add("LanguageCustomer", TorneLin.Properties.Settings.Default.RolloLanguageCustomer);
            inputParameters.IntegrationParameters.Add("UOM", TorneLin.Properties.Settings.Default.RolloUOM);
            inputParameters.IntegrationParameters.Add("Drawing2D", TorneLin.Properties.Settings.Default.RolloDrawing2D);
            inputParameters.IntegrationParameters.Add("Host", TorneLin.Properties.Settings.Default.RolloHost);

            inputParameters.RapidOptions.Add("roSystem", rolloInputParameter.System);
            // The colour option is the same fixed value in every session.
            inputParameters.RapidOptions.Add("roColorID", "9016HR");

            // The element count tells the configurator how many numbered element groups follow.
            inputParameters.RapidOptions.Add("roNumOfElements", rolloInputParameter.ElementList.Count);

            inputParameters.RapidOptions.Add("roBoxSize", rolloInputParameter.BoxSize);
            inputParameters.RapidOptions.Add("roConnectionProfileType", rolloInputParameter.ConnectionProfile);
            inputParameters.RapidOptions.Add("roWindowManuf", rolloInputParameter.WindowManuf);
            inputParameters.RapidOptions.Add("roWindowProfile", rolloInputParameter.WindowProfile);
            inputParameters.RapidOptions.Add("roCaaSFilter", TorneLin.Properties.Settings.Default.RolloCaaSFilter);
        
            ElementType[] ElementList = rolloInputParameter.ElementList.ToArray();

            // Holds the operating side carried along a continuous axle across loop iterations; it
            // starts at None and is updated by reference in OperationSideQuavitecToAlnotro.
            RolloOperationSideQuavitec NextOSZalderen = RolloOperationSideQuavitec.None;

            for(int i = 0; i < ElementList.Length; i++)
            {
                ElementType ActElement = ElementList[i];
                // The last element has no successor, which changes how its side is mapped.
                ElementType NextActElement = (i + 1 < ElementList.Length) ? ElementList[i + 1] : null;

                // Element index 1 or lower uses unnumbered keys; for example index 1 gives
                // "roDimWidth" and index 3 gives "roDimWidth3".
                string index = (ActElement.Index > 1) ? ActElement.Index.ToString() : string.Empty;
                
                inputParameters.RapidOptions.Add($"roDimWidth{index}", ActElement.Width);
                inputParameters.RapidOptions.Add($"roDimHeight{index}", ActElement.Height);
                // The side depends on this element, the next one and the carried side, and is sent
                // as the Alnotro enum's description text.
                inputParameters.RapidOptions.Add($"roOperationSide{index}", OperationSideQuavitecToAlnotro(ActElement, NextActElement, ref NextOSZalderen).GetDescription());
                inputParameters.RapidOptions.Add($"roOperationMode{index}", ActElement.OperationMode);
            }

            return inputParameters;
        }

        /// <summary>
        /// Maps the configurator result to the host result; any result other than OK, Cancelled or
        /// Error becomes NoChange, and an OK result whose configuration cannot be loaded becomes
        /// Error.
        /// </summary>
        private RolloOutputDataType EvaluateConfiguration(ConfigurationSummary configSummary)
        {
            RolloOutputDataType rolloResultInformation = new RolloOutputDataType();

            switch (configSummary.Result)
            {
                case ConfigurationResult.Success:
                    rolloResultInformation.Result = RolloResult.OK;
                    break;
                case ConfigurationResult.Cancel:
                    rolloResultInformation.Result = RolloResult.Cancelled;
                    break;
                case ConfigurationResult.Error:
                    rolloResultInformation.Result = RolloResult.Error;
                    break;
                default:
                    rolloResultInformation.Result = RolloResult.NoChange;
                    break;
            }

            // Any non-empty message is shown with the result name as caption before the result is
            // mapped further.
            if (configSummary.Message.Any())
            {
                MessageBox.Show(configSummary.Message, configSummary.Result.ToString());
            }

            if (rolloResultInformation.Result == RolloResult.OK)
            {
                Configuration configuration = LoadConfiguration(configSummary.HeaderId, configSummary.DetailId);

                // LoadConfiguration has shown why it failed; without the configuration the result
                // is an Error.
                if (configuration == null)
                {
                    rolloResultInformation.Result = RolloResult.Error;
                    return rolloResultInformation;
                }

                rolloResultInformation.HeaderID = configSummary.HeaderId;
                rolloResultInformation.DetailID = configSummary.DetailId;
                // Description and price come from the commit parameters; a missing price value
                // becomes 0.
                rolloResultInformation.Description = configSummary.CommitParameters["CfgDescription"].ValueAsString;
                rolloResultInformation.Price = (configSummary.CommitParameters["ConfiguredPrice"].ValueAsDouble.HasValue) ? configSummary.CommitParameters["ConfiguredPrice"].ValueAsDouble.Value : 0d;

                // Axle flags carried from one CompElement component to the next in the order
                // configuration.Components yields them, so the mapping assumes that order follows
                // the element index.
                bool thisContinuous = false, nextContinuous = false;

                foreach (Component component in configuration.Components)
                {
                    // Box attributes fill the result's header fields; a null attribute value
                    // leaves the field unchanged.
                    if (component.ComponentName.Equals("CompBox", StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (ComponentAttribute attribute in component.ComponentAttributes)
                        {
                            if (attribute.Name.Equals("System", StringComparison.OrdinalIgnoreCase))
                            {
                                //Needed to get color
                                if (!attribute.Value.IsNull)
                                    rolloResultInformation.System = attribute.Value.ValueAsString;
                            }
                            else if (attribute.Name.Equals("BoxSize", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                    rolloResultInformation.BoxSize = attribute.Value.ValueAsString;
                            }
                            else if (attribute.Name.Equals("ConnectionProfileType", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                    rolloResultInformation.ConnectionProfileType = attribute.Value.ValueAsString;
                            }
                            else if (attribute.Name.Equals("WindowManuf", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                    rolloResultInformation.WindowManuf = attribute.Value.ValueAsString;
                            }
                            else if (attribute.Name.Equals("WindowProfile", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                    rolloResultInformation.WindowProfile = attribute.Value.ValueAsString;
                            }
                        }
                    }
                    else if (component.ComponentName.StartsWith("CompElement", StringComparison.OrdinalIgnoreCase))
                    {
                        //Extract the index
                        int actIndex = int.TryParse(System.Text.RegularExpressions.Regex.Match(component.ComponentName, @"\d+").Value, out int outIndex) ? outIndex : 1;

                        ElementType element = new ElementType();

                        // The index is the first digit run in the component name, for example
                        // "CompElement3" gives 3, and a name without digits falls back to 1.
                        element.Index = actIndex;

                        foreach (ComponentAttribute attribute in component.ComponentAttributes)
                        {
                            //Dimensions of the Element
                            if (attribute.Name.Equals("DimWidth", StringComparison.OrdinalIgnoreCase))
                            {
                                // Width and height fall back to 0 when the value has no integer
                                // form.
                                if (!attribute.Value.IsNull)
                                    element.Width = (attribute.Value.ValueAsInt.HasValue) ? attribute.Value.ValueAsInt.Value : 0;
                            }
                            else if (attribute.Name.Equals("DimHeight", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                    element.Height = (attribute.Value.ValueAsInt.HasValue) ? attribute.Value.ValueAsInt.Value : 0;
                            }
                            else if (attribute.Name.Equals("OperationSide", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                {
                                    // For elements 1 to 3 sent as RightContinuous, Right, Left:
                                    // element 1 maps to Rechts with AxleContinuous false and sets
                                    // thisContinuous for the next; element 2 maps to None with
                                    // AxleContinuous true; element 3 maps to Links with
                                    // AxleContinuous false.
                                    element.OperationSide = OperationSideAlnotroToQuavitec(attribute.Value.ValueAsString.GetValueFromDescription<RolloOperationSideAlnotro>(), actIndex, ref thisContinuous, ref nextContinuous);
                                    element.AxleContinuous = thisContinuous; //merge
                                    thisContinuous = nextContinuous;
                                    nextContinuous = false;
                                }
                            }
                            else if (attribute.Name.Equals("OperationMode", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!attribute.Value.IsNull)
                                {
                                    element.OperationMode = attribute.Value.ValueAsString;
                                }
                            }
                        }

                        // Each CompElement component adds one element, even when it had none of
                        // the attributes above.
                        rolloResultInformation.ElementList.Add(element);
                    }
                }
            }

            return rolloResultInformation;
        }

        #region OperationSide

        /// <summary>
        /// Only Links and Rechts map to a side; MittigRotierung, None and any other value give
        /// None, and the position of the default label does not change that.
        /// </summary>
        private RolloOperationSideAlnotro GetAlnotroOperationSide(RolloOperationSideQuavitec osZalderen)
        {
            RolloOperationSideAlnotro osAlnotro;

            switch (osZalderen)
            {
                case RolloOperationSideQuavitec.Links:
                    osAlnotro = RolloOperationSideAlnotro.Left;
                    break;
                case RolloOperationSideQuavitec.Rechts:
                    osAlnotro = RolloOperationSideAlnotro.Right;
                    break;
                case RolloOperationSideQuavitec.MittigRotierung:
                    osAlnotro = RolloOperationSideAlnotro.None;
                    break;
                default:
                    osAlnotro = RolloOperationSideAlnotro.None;
                    break;
                case RolloOperationSideQuavitec.None:
                    osAlnotro = RolloOperationSideAlnotro.None;
                    break;
            }

            return osAlnotro;
        }

        /// <summary>
        /// Maps one element's operating side, taking the following element into account for
        /// continuous axles. osZalderen carries the last explicit side forward, so a joined element
        /// inherits the side of the element that started its axle.
        /// </summary>
        private RolloOperationSideAlnotro OperationSideQuavitecToAlnotro(ElementType actElm, ElementType nextElm, ref RolloOperationSideQuavitec osZalderen)
        {
            // Worked trace for elements 1 Rechts, 2 joined, 3 Links: element 1 gets
            // RightContinuous because the next element is joined, element 2 keeps the carried
            // Rechts and gets Right because element 3 starts a new axle, and element 3 gets Left.
            // For 1 Links and a joined last element 2, the result is Left then LeftContinuous.
            RolloOperationSideAlnotro osAlnotro = RolloOperationSideAlnotro.None;

            // Only elements that start their own axle set the side; joined elements keep the one
            // carried in osZalderen.
            if (!actElm.AxleContinuous)
                osZalderen = actElm.OperationSide;

            // The single-side path is taken for a non-continuous element not operated right, or
            // for an element operated right whose axle ends before the next element; otherwise
            // the side is shared along a continuous axle.
            if((!actElm.AxleContinuous && (osZalderen != RolloOperationSideQuavitec.Rechts)) || (nextElm != null && !nextElm.AxleContinuous && osZalderen == RolloOperationSideQuavitec.Rechts))
            {
                osAlnotro = GetAlnotroOperationSide(osZalderen);
            }
            else
            {
                // An element followed by another gets the continuous variant of the carried side,
                // for example Links becomes LeftContinuous, also where its axle ends there.
                if (nextElm != null)
                {
                    // Sides other than Links and Rechts have no continuous variant and give None.
                    switch (osZalderen)
                    {
                        case RolloOperationSideQuavitec.Links:
                            osAlnotro = RolloOperationSideAlnotro.LeftContinuous;
                            break;
                        case RolloOperationSideQuavitec.Rechts:
                            osAlnotro = RolloOperationSideAlnotro.RightContinuous;
                            break;
                        default:
                            osAlnotro = RolloOperationSideAlnotro.None;
                            break;
                    }
                }
                else
                {
                    // A last element only gets here when it is joined or is a standalone Rechts
                    // element; Rechts gives plain Right, and any other carried side gives
                    // LeftContinuous.
                    if (osZalderen == RolloOperationSideQuavitec.Rechts)
                    {
                        osAlnotro = GetAlnotroOperationSide(osZalderen);
                    }
                    else
                    {
                        osAlnotro = RolloOperationSideAlnotro.LeftContinuous;
                    }
                }
            }

            return osAlnotro;
        }

        /// <summary>
        /// Reverse of OperationSideQuavitecToAlnotro. LeftContinuous sets thisAC and RightContinuous
        /// sets nextAC. Left maps to Links and Right or RightContinuous to Rechts; elements after
        /// the first get a side only when not joined to the previous axle, otherwise None.
        /// </summary>
        private RolloOperationSideQuavitec OperationSideAlnotroToQuavitec(RolloOperationSideAlnotro alnotroSide, int idx, ref bool thisAC, ref bool nextAC)
        {
            // LeftContinuous marks the current element as joined, while RightContinuous marks the
            // following one; the caller moves nextAC into thisAC after each element.
            if (alnotroSide == RolloOperationSideAlnotro.LeftContinuous)
                thisAC = true;
            else if (alnotroSide == RolloOperationSideAlnotro.RightContinuous)
                nextAC = true;

            RolloOperationSideQuavitec osZalderen = RolloOperationSideQuavitec.None;

            // The first element cannot be joined to an earlier axle, so its explicit side is
            // always kept; LeftContinuous there gives None.
            if (idx == 1)
            {
                if (alnotroSide == RolloOperationSideAlnotro.Left)
                    osZalderen = RolloOperationSideQuavitec.Links;
                else if ((alnotroSide == RolloOperationSideAlnotro.Right || alnotroSide == RolloOperationSideAlnotro.RightContinuous))
                    osZalderen = RolloOperationSideQuavitec.Rechts;
            }
            else
            {
                // A joined element gets None here, because its side is carried from the element
                // that started the axle.
                if (!thisAC)
                {
                    if (alnotroSide == RolloOperationSideAlnotro.Left)
                        osZalderen = RolloOperationSideQuavitec.Links;
                    else if (alnotroSide == RolloOperationSideAlnotro.Right || alnotroSide == RolloOperationSideAlnotro.RightContinuous)
                        osZalderen = RolloOperationSideQuavitec.Rechts;
                }
            }

            return osZalderen;
        }

        #endregion
    }
}
