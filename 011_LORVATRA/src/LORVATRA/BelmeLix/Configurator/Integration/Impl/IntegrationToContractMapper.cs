/*
 * Converts configurator data between the integration-layer types and the service-contract types,
 * in both directions. The ToIntegration overloads turn contract objects into integration objects,
 * and the ToContract overloads go the other way. Composite objects are built by calling the
 * matching overload for each member, so converting a summary fans out into conversions of its
 * result, its input parameters, its commit parameters and its detail arrays. Enums are mapped name
 * by name and throw on unknown values, except the configuration mode, which is cast by numeric
 * value. The only shared state is a read-only culture used when parsing rapid option numbers, so
 * one instance can serve any number of calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.Configurator.ServiceContract.OutputData;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;
using Configuration = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Configuration;
using ConfigurationMode = LORVATRA.Configurator.ServiceContract.ConfigurationMode;
using Detail = LORVATRA.BelmeLix.Configurator.Integration.Data.Detail;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    using Configurator = LORVATRA.Configurator;

    internal class IntegrationToContractMapper : IIntegrationToContractMapper
    {
        /// <summary>
        /// Culture for parsing rapid option numbers with NumberStyles.Any: '.' is the decimal point
        /// and ',' the group separator, so "1,000.5" reads as 1000.5. Integration and commit
        /// parameters are parsed with the invariant culture instead.
        /// </summary>
        private static readonly CultureInfo CultureInfoForParsing = new CultureInfo("en-US");

        /// <summary>
        /// Copies the part, the header and source header ids, the mode, the profile and the variant
        /// key one to one. Part, HeaderDetail and SourceHeaderDetail are dereferenced without
        /// checks, so each must be non-null or a NullReferenceException is thrown.
        /// </summary>
        public InputParameters ToIntegration(Configurator.ServiceContract.InputParameters inputParams)
        {
            InputParameters configurationInputParams = new InputParameters
            {
                PartNamespace = inputParams.Part.Namespace,
                PartNumber = inputParams.Part.Name,
                HeaderId = inputParams.HeaderDetail.HeaderId,
                DetailId = inputParams.HeaderDetail.DetailId,
                SourceHeaderId = inputParams.SourceHeaderDetail.HeaderId,
                SourceDetailId = inputParams.SourceHeaderDetail.DetailId,
                Mode = ToIntegration(inputParams.Mode),
                Profile = inputParams.Profile,
                VariantKey = inputParams.VariantKey,
            };
            // Clearing first leaves only the converted contract parameters in the collection.
            // RapidOptions is appended to without a clear, so any entries it already holds are
            // kept.
            configurationInputParams.IntegrationParameters.Clear();
            // The collection overload returns a deferred Select, and AddRange enumerates it here.
            // A parse failure or an unsupported array type in any parameter therefore throws from
            // this call.
            configurationInputParams.IntegrationParameters.AddRange(ToIntegration(inputParams.IntegrationParameters));
            configurationInputParams.RapidOptions.AddRange(ToIntegration(inputParams.RapidOptions));
            return configurationInputParams;
        }


        /// <summary>
        /// Builds a contract input from the integration input plus the application it runs under.
        /// Only the Values of the integration parameter collection are converted, into an array. A
        /// null rapid option sequence becomes an empty array rather than null.
        /// </summary>
        public Configurator.ServiceContract.InputParameters ToContract(Application application, InputParameters inputParams)
        {
            return new Configurator.ServiceContract.InputParameters
            {
                Application = ToContract(application),
                Part = new Configurator.ServiceContract.Part
                {
                    Namespace = inputParams.PartNamespace,
                    Name = inputParams.PartNumber,
                },
                HeaderDetail = new Configurator.ServiceContract.HeaderDetail
                {
                    HeaderId = inputParams.HeaderId,
                    DetailId = inputParams.DetailId,
                },
                SourceHeaderDetail = new Configurator.ServiceContract.HeaderDetail
                {
                    HeaderId = inputParams.SourceHeaderId,
                    DetailId = inputParams.SourceDetailId,
                },
                Mode = ToContract(inputParams.Mode),
                Profile = inputParams.Profile,
                VariantKey = inputParams.VariantKey,
                IntegrationParameters = ToContract(inputParams.IntegrationParameters.Values),
                RapidOptions = ToContract(inputParams.RapidOptions),
            };
        }

        /// <summary>
        /// Returns null for a null summary; otherwise each member goes through the ToIntegration
        /// overload for its contract type. The collection overloads turn null arrays into empty
        /// sequences and return deferred Selects, so their elements are converted whenever the
        /// summary enumerates them. Message, Content and VariantKey are passed through unchanged.
        /// </summary>
        public ConfigurationSummary ToIntegration(Configurator.ServiceContract.ConfigurationSummary contract)
        {
            if (contract == null)
                return null;
            return new ConfigurationSummary(contract.Message, ToIntegration(contract.Result), ToIntegration(contract.InputParameters),
                                            ToIntegration(contract.CommitParameters), ToIntegration(contract.SummaryDetails), ToIntegration(contract.PricingDetails),
                                            ToIntegration(contract.OrderDetails), ToIntegration(contract.ProofingDetails), contract.Content, contract.VariantKey);
        }

        /// <summary>
        /// Null in gives null out. Anything else is handed to ConfigurationDtoMapper, and the same
        /// pattern is used for single files and file arrays with FileContentDtoMapper.
        /// </summary>
        public Configuration ToIntegration(ConfigurationDto configurationDto)
        {
            if (configurationDto != null)
                return ConfigurationDtoMapper.ToIntegration(configurationDto);
            return null;
        }

        public FileContent ToIntegration(FileContentDto fileContentDto)
        {
            if (fileContentDto != null)
                return FileContentDtoMapper.ToIntegration(fileContentDto);
            return null;
        }

        public FileContent[] ToIntegration(FileContentDto[] fileContentDto)
        {
            if (fileContentDto != null)
                return FileContentDtoMapper.ToIntegration(fileContentDto);
            return null;
        }

        /// <summary>
        /// Maps each contract data type to the integration member with the same name. Any value
        /// outside the eight listed members throws ArgumentOutOfRangeException.
        /// </summary>
        private static DataType ConvertDataType(Configurator.ServiceContract.DataType contractDataType)
        {
            switch (contractDataType)
            {
                case Configurator.ServiceContract.DataType.String:
                    return DataType.String;
                case Configurator.ServiceContract.DataType.Number:
                    return DataType.Number;
                case Configurator.ServiceContract.DataType.Boolean:
                    return DataType.Boolean;
                case Configurator.ServiceContract.DataType.DateTime:
                    return DataType.DateTime;
                case Configurator.ServiceContract.DataType.StringArray:
                    return DataType.StringArray;
                case Configurator.ServiceContract.DataType.NumberArray:
                    return DataType.NumberArray;
                case Configurator.ServiceContract.DataType.BooleanArray:
                    return DataType.BooleanArray;
                case Configurator.ServiceContract.DataType.Collection:
                    return DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }

        /// <summary>
        /// Maps the six contract results by name. Any other value throws
        /// ArgumentOutOfRangeException, so a result added to the contract enum must also be added
        /// here.
        /// </summary>
        public ConfigurationResult ToIntegration(Configurator.ServiceContract.ConfigurationResult result)
        {
            switch (result)
            {
                case Configurator.ServiceContract.ConfigurationResult.Success:
                    return ConfigurationResult.Success;
                case Configurator.ServiceContract.ConfigurationResult.Error:
                    return ConfigurationResult.Error;
                case Configurator.ServiceContract.ConfigurationResult.Cancel:
                    return ConfigurationResult.Cancel;
                case Configurator.ServiceContract.ConfigurationResult.PartialSave:
                    return ConfigurationResult.PartialSave;
                case Configurator.ServiceContract.ConfigurationResult.Queued:
                    return ConfigurationResult.Queued;
                case Configurator.ServiceContract.ConfigurationResult.Processing:
                    return ConfigurationResult.Processing;
                default:
                    throw new ArgumentOutOfRangeException("result");
            }
        }
        

        /// <summary>
        /// Only Instance and Name are carried over. A null application throws
        /// NullReferenceException.
        /// </summary>
        public Configurator.ServiceContract.Application ToContract(Application application)
        {
            return new Configurator.ServiceContract.Application
            {
                Instance = application.Instance,
                Name = application.Name,
            };
        }

        /// <summary>
        /// The contract application carries only an instance and a name, so a fixed empty string
        /// fills the integration type's third constructor argument.
        /// </summary>
        public Application ToIntegration(Configurator.ServiceContract.Application application)
        {
            return new Application(application.Instance, application.Name, "");
        }

        /// <summary>
        /// Casts by underlying numeric value, not by name. The result is correct only while both
        /// enums keep the same numbers: contract value 2 becomes integration value 2 whatever its
        /// name, and an unmatched number passes through without an error.
        /// </summary>
        public ConfigurationMode ToContract(BelmeLix.Configurator.Integration.Data.ConfigurationMode mode)
        {
            return (ConfigurationMode)(mode);
        }

        public BelmeLix.Configurator.Integration.Data.ConfigurationMode ToIntegration(ConfigurationMode mode)
        {
            return (BelmeLix.Configurator.Integration.Data.ConfigurationMode)(mode);
        }

        /// <summary>
        /// A null sequence gives an empty array. Otherwise ToArray converts every parameter
        /// immediately.
        /// </summary>
        public Configurator.ServiceContract.IntegrationParameter[] ToContract(IEnumerable<IntegrationParameter> parameters)
        {
            return parameters != null ? parameters.Select(ToContract).ToArray() : new Configurator.ServiceContract.IntegrationParameter[0];
        }

        /// <summary>
        /// A null array gives an empty array. Otherwise the Select is deferred, so each element is
        /// converted, and may throw, only when the result is enumerated.
        /// </summary>
        public IEnumerable<IntegrationParameter> ToIntegration(Configurator.ServiceContract.IntegrationParameter[] parameters)
        {
            return parameters != null ? parameters.Select(ToIntegration) : new IntegrationParameter[0];
        }

        /// <summary>
        /// IsNull and the string form of the value are copied as given. The type goes through the
        /// name-by-name DataType mapping below.
        /// </summary>
        public Configurator.ServiceContract.IntegrationParameter ToContract(IntegrationParameter param)
        {
            return new Configurator.ServiceContract.IntegrationParameter
            {
                Name = param.Name,
                Type = ToContract(param.Type),
                IsNull = param.IsNull,
                SimpleValue = param.ValueAsString
            };
        }

        /// <summary>
        /// Parses SimpleValue according to Type. When IsNull is set, the text is ignored and a
        /// typed null picks the matching constructor. Otherwise Convert is used: a null SimpleValue
        /// gives 0, false or DateTime.MinValue rather than null, and text that does not parse
        /// throws FormatException.
        /// </summary>
        public IntegrationParameter ToIntegration(Configurator.ServiceContract.IntegrationParameter param)
        {
            switch (param.Type)
            {
                case Configurator.ServiceContract.DataType.String:
                    return
                        new IntegrationParameter(param.Name, param.IsNull ? null : param.SimpleValue);
                // Uses the invariant culture, so "1234.5" becomes 1234.5m, and a comma is read as
                // a group separator, not a decimal point.
                case Configurator.ServiceContract.DataType.Number:
                    return
                        new IntegrationParameter(param.Name, param.IsNull ? (decimal?)null : Convert.ToDecimal(param.SimpleValue, CultureInfo.InvariantCulture));

                // Convert.ToBoolean accepts "True" or "false" in any letter case and throws on
                // anything else, such as "1" or "yes".
                case Configurator.ServiceContract.DataType.Boolean:
                    return
                        new IntegrationParameter(param.Name, param.IsNull ? (bool?)null : Convert.ToBoolean(param.SimpleValue));

                case Configurator.ServiceContract.DataType.DateTime:
                    return
                        new IntegrationParameter(param.Name, param.IsNull ? (DateTime?)null : Convert.ToDateTime(param.SimpleValue, CultureInfo.InvariantCulture));

                // Integration parameters hold only a simple value, so the four array and
                // collection types are rejected with a message that names the type. Commit
                // parameters do support them, below.
                case Configurator.ServiceContract.DataType.StringArray:
                case Configurator.ServiceContract.DataType.NumberArray:
                case Configurator.ServiceContract.DataType.BooleanArray:
                case Configurator.ServiceContract.DataType.Collection:
                    throw new ArgumentOutOfRangeException("", String.Format("DataType of {0} is not supported for IntegrationParameters.", param.Type));
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Same pattern as the other collection overloads: a null sequence gives an empty array,
        /// and the conversion is immediate.
        /// </summary>
        public Configurator.ServiceContract.RapidOption[] ToContract(IEnumerable<RapidOption> parameters)
        {
            return parameters != null ? parameters.Select(ToContract).ToArray() : new Configurator.ServiceContract.RapidOption[0];
        }

        /// <summary>
        /// A null array gives an empty array. Otherwise the conversion is deferred until the result
        /// is enumerated.
        /// </summary>
        public IEnumerable<RapidOption> ToIntegration(Configurator.ServiceContract.RapidOption[] parameters)
        {
            return parameters != null ? parameters.Select(ToIntegration) : new RapidOption[0];
        }

        /// <summary>
        /// The option name becomes the contract VariableName. The typed value is encoded into a
        /// single expression string by ToValueExpression.
        /// </summary>
        public Configurator.ServiceContract.RapidOption ToContract(RapidOption param)
        {
            return new Configurator.ServiceContract.RapidOption
            {
                VariableName = param.Name,
                ValueExpression = ToValueExpression(param)
            };
        }

        /// <summary>
        /// Boolean and Number values are validated and then prefixed with "=": Number "12.5"
        /// becomes "=12.5" and Boolean "true" becomes "=true". Every other type passes through
        /// unchanged, so String "abc" stays "abc". Invalid text throws ApplicationException naming
        /// the value and the parameter.
        /// </summary>
        private string ToValueExpression(RapidOption param)
        {
            switch (param.Type)
            {
                case DataType.Boolean:
                    {
                        bool result;
                        if (Boolean.TryParse(param.Value, out result)) return "=" + param.Value;
                        throw new ApplicationException(string.Format(
                                                           "Unable to convert {0} for parameter {1} to a boolean.",
                                                           param.Value, param.Name));
                    }
                case DataType.Number:
                    {
                        decimal result;
                        // The original text is sent, not the parsed decimal, so "1,000" passes
                        // validation under NumberStyles.Any and goes out as "=1,000".
                        if (Decimal.TryParse(param.Value, NumberStyles.Any, CultureInfoForParsing,
                                             out result)) return "=" + param.Value;
                        throw new ApplicationException(string.Format(
                                                           "Unable to convert {0} for parameter {1} to a number.",
                                                           param.Value, param.Name));
                    }
                default:
                    return param.Value;
            }
        }

        /// <summary>
        /// Reverses ToValueExpression. A leading "=" marks a typed value, and the rest is tried as
        /// a number first, then as a boolean: "=12.5" gives Number "12.5", "=true" gives Boolean
        /// "true", "=abc" gives String "=abc" with the prefix kept, and "abc" gives String "abc". A
        /// null ValueExpression throws NullReferenceException.
        /// </summary>
        public RapidOption ToIntegration(Configurator.ServiceContract.RapidOption param)
        {
            if (param.ValueExpression.StartsWith("="))
            {
                string unprefixed = param.ValueExpression.Substring(1);
                decimal number;
                // Because the number test comes first and ToValueExpression leaves String values
                // untouched, a String option whose text is "=5" comes back as Number "5".
                if (Decimal.TryParse(unprefixed, NumberStyles.Any, CultureInfoForParsing, out number))
                {
                    return new RapidOption(param.VariableName, unprefixed, DataType.Number);
                }
                bool boolean;
                if (Boolean.TryParse(unprefixed, out boolean))
                {
                    return new RapidOption(param.VariableName, unprefixed, DataType.Boolean);
                }
                return new RapidOption(param.VariableName, param.ValueExpression, DataType.String);
            }
            return new RapidOption(param.VariableName, param.ValueExpression, DataType.String);
        }

        /// <summary>
        /// A null sequence gives an empty array. Otherwise every commit parameter is converted
        /// immediately.
        /// </summary>
        public Configurator.ServiceContract.CommitParameter[] ToContract(IEnumerable<CommitParameter> parameters)
        {
            return parameters != null ? parameters.Select(ToContract).ToArray() : new Configurator.ServiceContract.CommitParameter[0];
        }

        /// <summary>
        /// A null array gives an empty list. Otherwise the conversion is deferred, which matters
        /// for the nested element lists built below.
        /// </summary>
        public IEnumerable<CommitParameter> ToIntegration(Configurator.ServiceContract.CommitParameter[] parameters)
        {
            return parameters != null ? parameters.Select(ToIntegration) : new List<CommitParameter>();
        }

        /// <summary>
        /// Exactly one of SimpleValue and ValueElements is set. For types that HasElements reports
        /// true (arrays and collections), the elements are converted and SimpleValue is null. For
        /// scalar types the string form is sent and ValueElements is null.
        /// </summary>
        public Configurator.ServiceContract.CommitParameter ToContract(CommitParameter param)
        {
            return new Configurator.ServiceContract.CommitParameter
            {
                Name = param.Name,
                Type = ToContract(param.Type),
                IsNull = param.IsNull,
                SimpleValue = param.Type.HasElements() ? null : param.ValueAsString,
                ValueElements = param.Type.HasElements() ? ToContract(param.ValueAsEnumerable) : null
            };
        }

        /// <summary>
        /// Scalar types are parsed like integration parameters, with the same Convert rules for
        /// nulls and bad text. Here Boolean also passes the invariant culture. Array and collection
        /// types are wrapped around their converted element lists.
        /// </summary>
        public CommitParameter ToIntegration(Configurator.ServiceContract.CommitParameter param)
        {
            switch (param.Type)
            {
                case Configurator.ServiceContract.DataType.String:
                    return
                        new CommitParameter(param.Name, param.IsNull ? null : param.SimpleValue);
                case Configurator.ServiceContract.DataType.Number:
                    return
                        new CommitParameter(param.Name, param.IsNull ? (decimal?)null : Convert.ToDecimal(param.SimpleValue, CultureInfo.InvariantCulture));

                case Configurator.ServiceContract.DataType.Boolean:
                    return
                        new CommitParameter(param.Name, param.IsNull ? (bool?)null : Convert.ToBoolean(param.SimpleValue, CultureInfo.InvariantCulture));

                case Configurator.ServiceContract.DataType.DateTime:
                    return
                        new CommitParameter(param.Name, param.IsNull ? (DateTime?)null : Convert.ToDateTime(param.SimpleValue, CultureInfo.InvariantCulture));

                // When IsNull is false but ValueElements is null, the collection overload returns
                // an empty list, so the result is an empty array rather than a null value.
                case Configurator.ServiceContract.DataType.StringArray:
                    return
                        new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(DataType.String, ToIntegration(param.ValueElements)));
                case Configurator.ServiceContract.DataType.NumberArray:
                    return
                        new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(DataType.Number, ToIntegration(param.ValueElements)));
                case Configurator.ServiceContract.DataType.BooleanArray:
                    return
                        new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(DataType.Boolean, ToIntegration(param.ValueElements)));
                // A collection keeps no single element type, unlike the three array cases, which
                // tag their elements String, Number or Boolean.
                case Configurator.ServiceContract.DataType.Collection:
                    return
                        new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterCollection(ToIntegration(param.ValueElements)));
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Null gives an empty array. Each summary detail is otherwise converted field by field.
        /// </summary>
        public Configurator.ServiceContract.SummaryDetail[] ToContract(IEnumerable<SummaryDetail> parameters)
        {
            return parameters != null ? parameters.Select(param => ToContract(param)).ToArray() : new Configurator.ServiceContract.SummaryDetail[0];
        }

        /// <summary>
        /// Null gives an empty array. Otherwise each summary detail is converted lazily, on
        /// enumeration.
        /// </summary>
        public IEnumerable<SummaryDetail> ToIntegration(Configurator.ServiceContract.SummaryDetail[] parameters)
        {
            return parameters != null ? parameters.Select(param => ToIntegration(param)) : new SummaryDetail[0];
        }

        /// <summary>
        /// Null gives an empty array. Otherwise each detail is converted lazily, on enumeration,
        /// and a detail with an unknown DetailType or DataType throws at that moment.
        /// </summary>
        public IEnumerable<Detail> ToIntegration(Configurator.ServiceContract.Detail[] parameters)
        {
            return parameters != null ? parameters.Select(param => ToIntegration(param)) : new Detail[0];
        }

        /// <summary>
        /// Copies print sequence, print code, description and value unchanged.
        /// </summary>
        public Configurator.ServiceContract.SummaryDetail ToContract(SummaryDetail param)
        {
            return new Configurator.ServiceContract.SummaryDetail
            {
                PrintSequence = param.PrintSequence,
                PrintCode = param.PrintCode,
                Description = param.Description,
                Value = param.Value
            };
        }

        /// <summary>
        /// The same four fields go back into the integration SummaryDetail constructor, in this
        /// order.
        /// </summary>
        public SummaryDetail ToIntegration(Configurator.ServiceContract.SummaryDetail param)
        {
            return new SummaryDetail(param.PrintSequence, param.PrintCode, param.Description, param.Value);
        }

        /// <summary>
        /// The detail type and data type are mapped by name, but SimpleValue stays a string and is
        /// not parsed by DataType here.
        /// </summary>
        public Detail ToIntegration(Configurator.ServiceContract.Detail param)
        {
            return new Detail(param.PrintSequence, param.DetailSequence, param.PrintCode, param.Description, ToIntegration(param.Type), ToIntegration(param.DataType), param.SimpleValue);
        }

        /// <summary>
        /// Maps the four detail kinds by name. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private static DetailType ToIntegration(Configurator.ServiceContract.DetailType type)
        {
            switch (type)
            {
                case Configurator.ServiceContract.DetailType.Summary:
                    return DetailType.Summary;
                case Configurator.ServiceContract.DetailType.Pricing:
                    return DetailType.Pricing;
                case Configurator.ServiceContract.DetailType.Order:
                    return DetailType.Order;
                case Configurator.ServiceContract.DetailType.Proofing:
                    return DetailType.Proofing;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Mapped by name, unlike the mode cast, so the two enums may number their members
        /// differently. Any value outside the eight members throws ArgumentOutOfRangeException.
        /// </summary>
        public Configurator.ServiceContract.DataType ToContract(BelmeLix.Configurator.Integration.Data.DataType type)
        {
            switch (type)
            {
                case BelmeLix.Configurator.Integration.Data.DataType.Boolean:
                    return Configurator.ServiceContract.DataType.Boolean;
                case BelmeLix.Configurator.Integration.Data.DataType.String:
                    return Configurator.ServiceContract.DataType.String;
                case BelmeLix.Configurator.Integration.Data.DataType.Number:
                    return Configurator.ServiceContract.DataType.Number;
                case BelmeLix.Configurator.Integration.Data.DataType.DateTime:
                    return Configurator.ServiceContract.DataType.DateTime;
                case BelmeLix.Configurator.Integration.Data.DataType.BooleanArray:
                    return Configurator.ServiceContract.DataType.BooleanArray;
                case BelmeLix.Configurator.Integration.Data.DataType.StringArray:
                    return Configurator.ServiceContract.DataType.StringArray;
                case BelmeLix.Configurator.Integration.Data.DataType.NumberArray:
                    return Configurator.ServiceContract.DataType.NumberArray;
                case BelmeLix.Configurator.Integration.Data.DataType.Collection:
                    return Configurator.ServiceContract.DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Mirror of the mapping above, from contract back to integration, with the same throw on
        /// an unknown value.
        /// </summary>
        public BelmeLix.Configurator.Integration.Data.DataType ToIntegration(Configurator.ServiceContract.DataType type)
        {
            switch (type)
            {
                case Configurator.ServiceContract.DataType.Boolean:
                    return BelmeLix.Configurator.Integration.Data.DataType.Boolean;
                case Configurator.ServiceContract.DataType.String:
                    return BelmeLix.Configurator.Integration.Data.DataType.String;
                case Configurator.ServiceContract.DataType.Number:
                    return BelmeLix.Configurator.Integration.Data.DataType.Number;
                case Configurator.ServiceContract.DataType.DateTime:
                    return BelmeLix.Configurator.Integration.Data.DataType.DateTime;
                case Configurator.ServiceContract.DataType.BooleanArray:
                    return BelmeLix.Configurator.Integration.Data.DataType.BooleanArray;
                case Configurator.ServiceContract.DataType.StringArray:
                    return BelmeLix.Configurator.Integration.Data.DataType.StringArray;
                case Configurator.ServiceContract.DataType.NumberArray:
                    return BelmeLix.Configurator.Integration.Data.DataType.NumberArray;
                case Configurator.ServiceContract.DataType.Collection:
                    return BelmeLix.Configurator.Integration.Data.DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
        
        /// <summary>
        /// Maps the six queue states by name. An unknown value throws ArgumentException rather than
        /// ArgumentOutOfRangeException, with the value included in the message.
        /// </summary>
        public QueueStatus ToIntegration(Configurator.ServiceContract.QueueStatus status)
        {
            switch (status)
            {
                case Configurator.ServiceContract.QueueStatus.Completed:
                    return QueueStatus.Completed;
                case Configurator.ServiceContract.QueueStatus.Error:
                    return QueueStatus.Error;
                case Configurator.ServiceContract.QueueStatus.NotFound:
                    return QueueStatus.NotFound;
                case Configurator.ServiceContract.QueueStatus.OnHold:
                    return QueueStatus.OnHold;
                case Configurator.ServiceContract.QueueStatus.Pending:
                    return QueueStatus.Pending;
                case Configurator.ServiceContract.QueueStatus.Processing:
                    return QueueStatus.Processing;
                default:
                    throw new ArgumentException("Unknown queue status: " + status);
            }
        }        
    }


    
}
