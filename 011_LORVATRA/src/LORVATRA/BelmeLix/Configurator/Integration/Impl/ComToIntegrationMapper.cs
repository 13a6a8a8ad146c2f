/*
 * Converts configuration data between the integration data model and the COM-facing types, in both
 * directions. Inbound COM input parameters become InputParameters, with each string value parsed
 * by its declared type under a fixed en-US culture and a computed IsReconfiguration flag added.
 * Outbound, summaries, input parameters and queue statuses are rebuilt as COM objects, and full
 * configurations go to ConfigurationDtoComMapper. The summary mapper calls the InputParameters
 * overload for its nested input parameters. Values that cannot be parsed or converted raise
 * ApplicationException, and an unlisted queue status raises ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using ConfigurationResult = LORVATRA.BelmeLix.Configurator.Integration.COM.ConfigurationResult;
using ConfigurationSummaryCom = LORVATRA.BelmeLix.Configurator.Integration.COM.IConfigurationSummary;
using ConfigurationSummaryData = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using DetailData = LORVATRA.BelmeLix.Configurator.Integration.Data.Detail;
using SummaryDetailData = LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail;
using DetailTypeCom = LORVATRA.BelmeLix.Configurator.Integration.COM.DetailType;
using IDetailCom = LORVATRA.BelmeLix.Configurator.Integration.COM.IDetail;
using InputParametersCom = LORVATRA.BelmeLix.Configurator.Integration.COM.InputParameters;
using IInputParametersCom = LORVATRA.BelmeLix.Configurator.Integration.COM.IInputParameters;
using IConfigurationCom = LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs.IConfiguration;


namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    internal class ComToIntegrationMapper
    {
        /// <summary>
        /// A fixed culture keeps number parsing independent of the thread culture: "1.5" always
        /// reads as one and a half, and with NumberStyles.Any "1,500" reads as 1500 because the
        /// comma is the en-US group separator.
        /// </summary>
        private static readonly CultureInfo CultureInfoForParsing = new CultureInfo("en-US");

        /// <summary>
        /// No conversion is done here; the whole configuration DTO is handed to
        /// ConfigurationDtoComMapper.ToIntegration.
        /// </summary>
        public static IConfigurationCom Map(Data.Outputs.Configuration configurationDto)
        {
            return Common.ConfigurationDtoComMapper.ToIntegration(configurationDto);
        }

        /// <summary>
        /// Mode is a plain numeric enum cast, so the two ConfigurationMode enums must share
        /// underlying values; a number with no matching member passes through unchanged.
        /// </summary>
        public static InputParameters Map(IInputParametersCom comInputparams)
        {
            InputParameters inputParameters = new InputParameters
            {
                HeaderId = comInputparams.HeaderId,
                DetailId = comInputparams.DetailId,
                SourceHeaderId = comInputparams.SourceHeaderId,
                SourceDetailId = comInputparams.SourceDetailId,
                Mode = (ConfigurationMode)comInputparams.Mode
            };

            // Rapid options and COM integration parameters are copied first, and the
            // IsReconfiguration flag below is written after them, so the computed flag is the last
            // value set under that name.
            AddDynamicDefaults(comInputparams, inputParameters);
            AddIntegrationParameters(comInputparams, inputParameters);
            inputParameters.PartNamespace = comInputparams.PartNamespace;
            inputParameters.PartNumber = comInputparams.PartNumber;
            inputParameters.Profile = comInputparams.Profile;

            // Both source ids must be non-empty: SourceHeaderId "H1" with an empty SourceDetailId
            // yields IsReconfiguration false.
            if (!string.IsNullOrEmpty(comInputparams.SourceHeaderId) && !string.IsNullOrEmpty(comInputparams.SourceDetailId))
            {
                inputParameters.IntegrationParameters.SetValue("IsReconfiguration", new bool?(true));
            }
            else
            {
                inputParameters.IntegrationParameters.SetValue("IsReconfiguration", new bool?(false));
            }
            return inputParameters;
        }

        /// <summary>
        /// Each COM parameter carries its value as a string plus a declared type. Types other than
        /// String, Number and Boolean fall through the switch and are skipped. A parse failure
        /// throws partway through the loop, after earlier parameters have already been set on
        /// result.
        /// </summary>
        private static void AddIntegrationParameters(IInputParametersCom comInputparams, InputParameters result)
        {
            foreach (var param in comInputparams.IntegrationParameters.GetValues())
            {
                switch (param.Type)
                {
                    case COM.ConfigurationDataType.String:
                        result.IntegrationParameters.SetValue(param.Name, param.Value);
                        break;
                    case COM.ConfigurationDataType.Number:
                        {
                            decimal outValue;
                            // NumberStyles.Any also accepts signs, currency symbols, thousands
                            // separators and exponents, so "1.2e3" becomes 1200m.
                            if (decimal.TryParse(param.Value, NumberStyles.Any, CultureInfoForParsing, out outValue))
                            {
                                result.IntegrationParameters.SetValue(param.Name, new decimal?(outValue));
                            }
                            else
                            {
                                throw new ApplicationException($"Unable to convert {param.Value} for parameter {param.Name} to a number.");
                            }
                            break;
                        }
                    case COM.ConfigurationDataType.Boolean:
                        {
                            bool outValue;
                            // bool.TryParse accepts only "true" or "false", ignoring case and
                            // surrounding whitespace; values such as "1" or "yes" fail and throw.
                            if (bool.TryParse(param.Value, out outValue))
                            {
                                result.IntegrationParameters.SetValue(param.Name, new bool?(outValue));
                            }
                            else
                            {
                                throw new ApplicationException($"Unable to convert {param.Value} for parameter {param.Name} to a boolean.");
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Follows the same parse-by-declared-type rules as AddIntegrationParameters, but values
        /// are appended with RapidOptions.Add as plain decimal or bool rather than nullable values.
        /// </summary>
        private static void AddDynamicDefaults(IInputParametersCom inputparams, InputParameters result)
        {
            foreach (var dynamicDefault in inputparams.RapidOptions.GetValues())
            {
                switch (dynamicDefault.Type)
                {
                    case COM.ConfigurationDataType.String:
                        result.RapidOptions.Add(dynamicDefault.Name, dynamicDefault.Value);
                        break;
                    case COM.ConfigurationDataType.Number:
                        {
                            decimal outValue;
                            if (decimal.TryParse(dynamicDefault.Value, NumberStyles.Any, CultureInfoForParsing, out outValue))
                            {
                                result.RapidOptions.Add(dynamicDefault.Name, outValue);
                            }
                            else
                            {
                                throw new ApplicationException($"Unable to convert {dynamicDefault.Value} for parameter {dynamicDefault.Name} to a number.");
                            }
                            break;
                        }
                    case COM.ConfigurationDataType.Boolean:
                        {
                            bool outValue;
                            if (bool.TryParse(dynamicDefault.Value, out outValue))
                            {
                                result.RapidOptions.Add(dynamicDefault.Name, outValue);
                            }
                            else
                            {
                                throw new ApplicationException($"Unable to convert {dynamicDefault.Value} for parameter {dynamicDefault.Name} to a boolean.");
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A null summary maps to null. Otherwise InputParameters, CommitParameters and the detail
        /// lists are dereferenced without checks, so each must be non-null.
        /// </summary>
        public static ConfigurationSummaryCom Map(ConfigurationSummaryData configuration)
        {
            if (configuration == null)
            {
                return null;
            }

            // Absent commit parameters become empty strings here rather than nulls.
            string commitDate = GetCommitParameterValueOrBlank("CommitDate", configuration.CommitParameters);
            string configurationCode = GetCommitParameterValueOrBlank("ConfigurationCode", configuration.CommitParameters);
            string configurationHeaderId = configuration.InputParameters.HeaderId;
            string configurationDetailId = configuration.InputParameters.DetailId;
            string templateCode = GetCommitParameterValueOrBlank("TemplateCode", configuration.CommitParameters);

            ConfigurationResult result;
            // Cancel maps to Cancelled and PartialSave to Partial. Every value not listed,
            // including any member added to the data enum later, maps to Successful.
            switch (configuration.Result)
            {
                case Data.ConfigurationResult.Cancel:
                    result = ConfigurationResult.Cancelled;
                    break;
                case Data.ConfigurationResult.Error:
                    result = ConfigurationResult.Error;
                    break;
                case Data.ConfigurationResult.PartialSave:
                    result = ConfigurationResult.Partial;
                    break;
                case Data.ConfigurationResult.Queued:
                    result = ConfigurationResult.Queued;
                    break;
                case Data.ConfigurationResult.Processing:
                    result = ConfigurationResult.Processing;
                    break;
                default:
                    result = ConfigurationResult.Successful;
                    break;
            }

            // Each parameter's type goes through IntegrationDataTypeToComDataType, so a single
            // parameter of an unsupported type makes the whole summary mapping throw.
            var commitParameters = new List<COM.ICommitParameter>();
            foreach (KeyValuePair<string, Data.CommitParameter> p in configuration.CommitParameters)
            {
                commitParameters.Add(new COM.CommitParameter(p.Key, p.Value.ValueAsString, IntegrationDataTypeToComDataType(p.Value.Type)));
            }

            var summaryDetails = new List<IDetailCom>();
            // Summary details always get detail sequence 0 and the String type, and pass their raw
            // Value instead of ValueAsString.
            configuration.SummaryDetails.ForEach(x => summaryDetails.Add(new COM.Detail(x.PrintSequence, 0, x.PrintCode, x.Description, DetailTypeCom.Summary,
                COM.ConfigurationDataType.String, x.Value)));

            var pricingDetails = new List<IDetailCom>();
            configuration.PricingDetails.ForEach(x => pricingDetails.Add(new COM.Detail(x.PrintSequence, x.DetailSequence, x.PrintCode, x.Description, DetailTypeCom.Pricing,
                IntegrationDataTypeToComDataType(x.DataType), x.ValueAsString)));

            var orderDetails = new List<IDetailCom>();
            configuration.OrderDetails.ForEach(x => orderDetails.Add(new COM.Detail(x.PrintSequence, x.DetailSequence, x.PrintCode, x.Description, DetailTypeCom.Order,
                IntegrationDataTypeToComDataType(x.DataType), x.ValueAsString)));

            var proofingDetails = new List<IDetailCom>();
            // Proofing details are built the same way as order details, including the
            // DetailTypeCom.Order type.
            configuration.ProofingDetails.ForEach(x => proofingDetails.Add(new COM.Detail(x.PrintSequence, x.DetailSequence, x.PrintCode, x.Description, DetailTypeCom.Order,
                IntegrationDataTypeToComDataType(x.DataType), x.ValueAsString)));

            // The partial flag is true only for PartialSave. The nested input parameters are
            // converted back through the InputParameters overload of Map.
            return new COM.ConfigurationSummary(
                commitDate,
                configurationCode,
                configurationHeaderId,
                configurationDetailId,
                configuration.Message,
                configuration.Result == Data.ConfigurationResult.PartialSave,
                result,
                templateCode,
                new COM.CommitParameters(commitParameters),
                Map(configuration.InputParameters),
                new COM.Details(summaryDetails),
                new COM.Details(pricingDetails),
                new COM.Details(orderDetails),
                new COM.Details(proofingDetails),
                new COM.Content(configuration.Content),
                configuration.VariantKey);
        }

        /// <summary>
        /// DateTime has no COM counterpart and is sent as String; any other value outside the four
        /// cases throws.
        /// </summary>
        private static COM.ConfigurationDataType IntegrationDataTypeToComDataType(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.Boolean:
                    return COM.ConfigurationDataType.Boolean;
                case DataType.DateTime:
                    return COM.ConfigurationDataType.String;
                case DataType.Number:
                    return COM.ConfigurationDataType.Number;
                case DataType.String:
                    return COM.ConfigurationDataType.String;
            }

            throw new ApplicationException("Unsupported data type: " + dataType);
        }

        /// <summary>
        /// A name that is absent, or present with a null entry, leaves parameter null and yields an
        /// empty string.
        /// </summary>
        private static string GetCommitParameterValueOrBlank(string name, CommitParameterCollection parameters)
        {
            CommitParameter parameter;
            parameters.TryGetValue(name, out parameter);
            if (parameter != null)
                return parameter.ValueAsString;
            
            return string.Empty;
        }

        /// <summary>
        /// Builds the COM input parameters from the data model, the reverse of the COM-to-data
        /// mapping, with Mode again cast by numeric value.
        /// </summary>
        public static IInputParametersCom Map(InputParameters inputParameters)
        {
            InputParametersCom inputParamsForCom = new InputParametersCom();
            inputParamsForCom.PartNamespace = inputParameters.PartNamespace;
            inputParamsForCom.PartNumber = inputParameters.PartNumber;
            inputParamsForCom.Profile = inputParameters.Profile;
            inputParamsForCom.HeaderId = inputParameters.HeaderId;
            inputParamsForCom.DetailId = inputParameters.DetailId;
            inputParamsForCom.SourceHeaderId = inputParameters.SourceHeaderId;
            inputParamsForCom.SourceDetailId = inputParameters.SourceDetailId;
            inputParamsForCom.Mode = (COM.ConfigurationMode)inputParameters.Mode;

            foreach (KeyValuePair<string, IntegrationParameter> item in inputParameters.IntegrationParameters)
            {
                // Parameters with no value are left out of the COM collection rather than sent
                // empty.
                if (item.Value.IsNull) continue;

                switch (item.Value.Type)
                {
                    case DataType.Boolean:
                        // The .Value accesses on the nullable values rely on the IsNull check
                        // above. Numbers pass through ValueAsDouble, so decimal values are
                        // narrowed to double.
                        inputParamsForCom.IntegrationParameters.SetValueBoolean(item.Value.Name, item.Value.ValueAsBool.Value);
                        break;
                    case DataType.String:
                        inputParamsForCom.IntegrationParameters.SetValueString(item.Value.Name, item.Value.ValueAsString);
                        break;
                    case DataType.Number:
                        inputParamsForCom.IntegrationParameters.SetValueNumber(item.Value.Name, item.Value.ValueAsDouble.Value);
                        break;
                    default:
                        // Here DateTime integration parameters throw, whereas the summary path
                        // above sends DateTime as String.
                        throw new ApplicationException(string.Format("Datatype ({0}) is not supported as an integration parameter.", item.Value.Type.ToString())); 
                }
            }

            // Rapid options hold their values as strings and are parsed again by type. Every type
            // other than Boolean and Number, DateTime included, is forwarded unchanged as a
            // string.
            foreach (RapidOption item in inputParameters.RapidOptions)
            {
                switch (item.Type)
                {
                    case DataType.Boolean:
                    {
                        bool outValue;
                        if (bool.TryParse(item.Value, out outValue))
                        {
                            inputParamsForCom.RapidOptions.AddBoolean(item.Name, outValue);
                        }
                        else
                        {
                            throw new ApplicationException($"Unable to parse boolean value {item.Value} for rapid option {item.Name}.");
                        }
                        break;
                    }
                    case DataType.Number:
                    {
                        double outValue;
                        // Numbers are parsed with the same en-US culture as the inbound path, here
                        // into a double, so "2,5" reads as 25 and not 2.5.
                        if (double.TryParse(item.Value, NumberStyles.Any, CultureInfoForParsing, out outValue))
                        {
                            inputParamsForCom.RapidOptions.AddNumber(item.Name, outValue);
                        }
                        else
                        {
                            throw new ApplicationException($"Unable to parse number value {item.Value} for rapid option {item.Name}.");
                        }
                        break;
                    }
                    default:
                        inputParamsForCom.RapidOptions.AddString(item.Name, item.Value);
                        break;
                }
            }

            return inputParamsForCom;
        }

        /// <summary>
        /// Each status maps one-to-one to the member of the same name; a value outside the six
        /// listed throws ArgumentException.
        /// </summary>
        public static COM.QueueStatus Map(Data.QueueStatus status)
        {
            switch (status)
            {
                case Data.QueueStatus.Completed:
                    return COM.QueueStatus.Completed;
                case Data.QueueStatus.Error:
                    return COM.QueueStatus.Error;
                case Data.QueueStatus.NotFound:
                    return COM.QueueStatus.NotFound;
                case Data.QueueStatus.OnHold:
                    return COM.QueueStatus.OnHold;
                case Data.QueueStatus.Pending:
                    return COM.QueueStatus.Pending;
                case Data.QueueStatus.Processing:
                    return COM.QueueStatus.Processing;
            }

            throw new ArgumentException("Unknown queue status: " + status);
        }
    }
}
