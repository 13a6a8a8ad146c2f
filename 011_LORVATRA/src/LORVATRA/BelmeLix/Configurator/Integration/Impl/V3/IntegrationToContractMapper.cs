using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorveren.Configurator.ServiceContract.V3;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;
using CommitParameter = LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter;
using CommitParameterCollection = LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameterCollection;
using ConfigurationMode = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationMode;
using ConfigurationResult = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult;
using ConfigurationSummary = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using CultureInfo = System.Globalization.CultureInfo;
using DataType = LORVATRA.BelmeLix.Configurator.Integration.Data.DataType;
using Detail = LORVATRA.BelmeLix.Configurator.Integration.Data.Detail;
using DetailType = LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType;
using FileContentDto = Dorveren.Configurator.ServiceContract.V3.OutputData.FileContentDto;
using InputParameters = LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters;
using IntegrationParameter = LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter;
using IntegrationTemplateAttribute = Dorveren.Configurator.ServiceContract.V3.IntegrationTemplateAttribute;
using MfgTemplateAttribute = Dorveren.Configurator.ServiceContract.V3.MfgTemplateAttribute;
using OutputData = Dorveren.Configurator.ServiceContract.V3.OutputData;
using Outputs = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using PredefinedComponentAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.PredefinedComponentAttribute;
using QueueStatus = LORVATRA.BelmeLix.Configurator.Integration.Data.QueueStatus;
using RapidOption = LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption;
using SummaryDetail = LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    /// <summary>
    /// Class that converts integration defined classes into the contract classes.
    /// </summary>
    internal class IntegrationToContractMapper : IIntegrationToContractMapper
    {
        #region ToIntegration

        /// <summary>
        /// Converts from the service contract class to one of the integration classes.
        /// </summary>
        /// <param name="inputParams">The contract class to be converted.</param>
        /// <returns>The integration ready instance of InputParamters.</returns>
        public InputParameters ToIntegration(Dorveren.Configurator.ServiceContract.V3.InputParameters inputParams)
        {
            var integrationInputParameters = new InputParameters
            {
                PartNamespace = inputParams.Part.Namespace,
                PartNumber = inputParams.Part.Name,
                HeaderId = inputParams.HeaderDetail.HeaderId,
                DetailId = inputParams.HeaderDetail.DetailId,
                SourceHeaderId = inputParams.SourceHeaderDetail.HeaderId,
                SourceDetailId = inputParams.SourceHeaderDetail.DetailId,
                Mode = ToIntegration(inputParams.Mode),
                Profile = inputParams.Profile,
                VariantKey = inputParams.VariantKey
            };
            // The list is cleared before adding so only the converted contract parameters remain,
            // whatever the constructor may have put there. RapidOptions is appended to without
            // clearing.
            integrationInputParameters.IntegrationParameters.Clear();
            // A null contract array yields an empty sequence, so this adds nothing rather than
            // throwing. Part, HeaderDetail and SourceHeaderDetail must all be non-null, or the
            // initializer above throws.
            integrationInputParameters.IntegrationParameters.AddRange(ToIntegration(inputParams.IntegrationParameters));
            // The lazy Select from ToIntegration is enumerated here, so a RapidOption with a null
            // ValueExpression fails at this point.
            integrationInputParameters.RapidOptions.AddRange(ToIntegration(inputParams.RapidOptions));

            return integrationInputParameters;
        }

        /// <summary>
        /// Converts the contract version of ConfigurationSummary to the integration version.
        /// </summary>
        /// <param name="contract">The contract instance.</param>
        /// <returns>The integration instance of ConfigurationSummary, </returns>
        public ConfigurationSummary ToIntegration(Dorveren.Configurator.ServiceContract.V3.ConfigurationSummary contract)
        {
            if (contract is null)
            {
                return null;
            }
            // Each nested collection converter returns an empty sequence for a null array, so the
            // summary never receives null detail lists. The Select results are lazy and are
            // evaluated whenever the summary enumerates them.
            return new ConfigurationSummary(contract.Message,
                ToIntegration(contract.Result),
                ToIntegration(contract.InputParameters),
                ToIntegration(contract.CommitParameters),
                ToIntegration(contract.SummaryDetails),
                ToIntegration(contract.PricingDetails),
                ToIntegration(contract.OrderDetails),
                ToIntegration(contract.ProofingDetails),
                contract.Content,
                contract.VariantKey);
        }

        /// <inheritdoc />
        public Outputs.Configuration ToIntegration(OutputData.ConfigurationDto configurationDto)
        {
            // A null DTO maps to null here instead of being passed to the DTO mapper. The other
            // output wrappers below follow the same rule.
            if (configurationDto != null)
                return ConfigurationDtoMapper.ToIntegration(configurationDto);
            return null;
        }

        /// <inheritdoc />
        public Outputs.FileContent ToIntegration(FileContentDto fileContentDto)
        {
            if (fileContentDto != null)
                return FileContentDtoMapper.ToIntegration(fileContentDto);
            return null;
        }

        /// <inheritdoc />
        public Outputs.FileContent[] ToIntegration(FileContentDto[] fileContentDto)
        {
            if (fileContentDto != null)
                return FileContentDtoMapper.ToIntegration(fileContentDto);
            return null;
        }

        /// <inheritdoc />
        public IList<Outputs.Page> ToIntegration(IList<OutputData.PageDto> pageDtos)
        {
            if (pageDtos != null)
                return ConfigurationDtoMapper.ToIntegration(pageDtos);
            return null;
        }

        /// <inheritdoc />
        public IList<Outputs.Component> ToIntegration(IList<OutputData.ComponentDto> componentDtos)
        {
            if (componentDtos != null)
                return ConfigurationDtoMapper.ToIntegration(componentDtos);
            return null;
        }

        /// <inheritdoc />
        public IList<Outputs.IntegrationOutput> ToIntegration(IList<OutputData.IntegrationOutputDto> integrationOutputDtos)
        {
            if (integrationOutputDtos != null)
                return ConfigurationDtoMapper.ToIntegration(integrationOutputDtos);
            return null;
        }

        /// <inheritdoc />
        public IList<Outputs.BomComponent> ToIntegration(IList<OutputData.BomComponentDto> bomComponentDtos)
        {
            if (bomComponentDtos != null)
                return ConfigurationDtoMapper.ToIntegration(bomComponentDtos);
            return null;
        }

        #endregion

        #region ToContract

        /// <summary>
        /// Converts from the integration class to one of the service contract classes.
        /// </summary>
        /// <param name="application">The application used to build the result.</param>
        /// <param name="inputParams">The integration class to be converted.</param>
        /// <returns>The service contract version of the parameter.</returns>
        public Dorveren.Configurator.ServiceContract.V3.InputParameters ToContract(Application application, InputParameters inputParams)
        {
            // Unlike ToIntegration, there is no null check: a null application or inputParams
            // throws NullReferenceException. Header and source ids are always wrapped in new
            // objects, even when empty.
            return new Dorveren.Configurator.ServiceContract.V3.InputParameters
            {
                Application = ToContract(application),
                Part = new Part
                {
                    Namespace = inputParams.PartNamespace,
                    Name = inputParams.PartNumber
                },
                HeaderDetail = new HeaderDetail
                {
                    HeaderId = inputParams.HeaderId,
                    DetailId = inputParams.DetailId
                },
                SourceHeaderDetail = new HeaderDetail
                {
                    HeaderId = inputParams.SourceHeaderId,
                    DetailId = inputParams.SourceDetailId
                },
                Mode = ToContract(inputParams.Mode),
                Profile = inputParams.Profile,
                VariantKey = inputParams.VariantKey,
                IntegrationParameters = ToContract(inputParams.IntegrationParameters.Values),
                RapidOptions = ToContract(inputParams.RapidOptions)
            };
        }

        /// <summary>
        /// Converts the integration PredefinedComponentAttribute to its service contract equivalent.
        /// </summary>
        /// <param name="attribute">The integration version.</param>
        /// <returns>The contract version.</returns>
        public Dorveren.Configurator.ServiceContract.V3.PredefinedComponentAttribute ToContract(PredefinedComponentAttribute attribute) =>
            new Dorveren.Configurator.ServiceContract.V3.PredefinedComponentAttribute()
            {
                DataType = ToContract(attribute.DataType),
                Description = attribute.Description,
                Name = attribute.Name,
                PersistToOutput = attribute.PersistToOutput
            };

        /// <inheritdoc />
        public Dorveren.Configurator.ServiceContract.V3.DataType ToContract(Integration.Data.DataType type)
        {
            // Maps each member by name and does not cast, so the two enums may differ in their
            // numeric values. Any new integration member has to be added here or it throws.
            switch (type)
            {
                case Integration.Data.DataType.Boolean:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.Boolean;
                case Integration.Data.DataType.String:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.String;
                case Integration.Data.DataType.Number:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.Number;
                case Integration.Data.DataType.DateTime:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.DateTime;
                case Integration.Data.DataType.BooleanArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.BooleanArray;
                case Integration.Data.DataType.StringArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.StringArray;
                case Integration.Data.DataType.NumberArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.NumberArray;
                case Integration.Data.DataType.Collection:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.Collection;
                case Integration.Data.DataType.CollectionArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.CollectionArray;
                case Integration.Data.DataType.ArrayArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.ArrayArray;
                case Integration.Data.DataType.UnassignedArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.UnassignedArray;
                case Integration.Data.DataType.Unassigned:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.Unassigned;
                case Integration.Data.DataType.DateTimeArray:
                    return Dorveren.Configurator.ServiceContract.V3.DataType.DateTimeArray;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <inheritdoc />
        public QueueStatus ToIntegration(Dorveren.Configurator.ServiceContract.V3.QueueStatus status)
        {
            // Unknown values throw ArgumentException, not ArgumentOutOfRangeException as the other
            // enum mappers do, so callers that catch a specific type must allow for this.
            switch (status)
            {
                case Dorveren.Configurator.ServiceContract.V3.QueueStatus.Completed:
                    return QueueStatus.Completed;
                case Dorveren.Configurator.ServiceContract.V3.QueueStatus.Error:
                    return QueueStatus.Error;
                case Dorveren.Configurator.ServiceContract.V3.QueueStatus.NotFound:
                    return QueueStatus.NotFound;
                case Dorveren.Configurator.ServiceContract.V3.QueueStatus.OnHold:
                    return QueueStatus.OnHold;
                case Dorveren.Configurator.ServiceContract.V3.QueueStatus.Pending:
                    return QueueStatus.Pending;
                case Dorveren.Configurator.ServiceContract.V3.QueueStatus.Processing:
                    return QueueStatus.Processing;
                default:
                    throw new ArgumentException("Unknown queue status: " + status);
            }
        }

        /// <summary>
        /// Converts the contract enumeration for ConfigurationResult into the integration enumeration version.
        /// </summary>
        /// <param name="result">The contract version.</param>
        /// <returns>The integration ready version.</returns>
        public ConfigurationResult ToIntegration(Dorveren.Configurator.ServiceContract.V3.ConfigurationResult result)
        {
            // Every contract result must be listed here; a value added to the contract later
            // throws until it is mapped.
            switch (result)
            {
                case Dorveren.Configurator.ServiceContract.V3.ConfigurationResult.Success:
                    return ConfigurationResult.Success;
                case Dorveren.Configurator.ServiceContract.V3.ConfigurationResult.Error:
                    return ConfigurationResult.Error;
                case Dorveren.Configurator.ServiceContract.V3.ConfigurationResult.Cancel:
                    return ConfigurationResult.Cancel;
                case Dorveren.Configurator.ServiceContract.V3.ConfigurationResult.PartialSave:
                    return ConfigurationResult.PartialSave;
                case Dorveren.Configurator.ServiceContract.V3.ConfigurationResult.Queued:
                    return ConfigurationResult.Queued;
                case Dorveren.Configurator.ServiceContract.V3.ConfigurationResult.Processing:
                    return ConfigurationResult.Processing;
                default:
                    throw new ArgumentOutOfRangeException(nameof(result));
            }
        }

        /// <summary>
        /// Converts the integration version of the Application to its owning service contract counterpart.
        /// </summary>
        /// <param name="application">The class to be converted.</param>
        /// <returns>The service contract version.</returns>
        public Dorveren.Configurator.ServiceContract.V3.Application ToContract(Application application) =>
            new Dorveren.Configurator.ServiceContract.V3.Application
            {
                Instance = application.Instance,
                Name = application.Name
            };

        /// <summary>
        /// Converts the service contract version of the Application to its integration counterpart.
        /// </summary>
        /// <param name="application">The class to be converted.</param>
        /// <returns>The integration version.</returns>
        public Application ToIntegration(Dorveren.Configurator.ServiceContract.V3.Application application) =>
            new Application(application.Instance, application.Name, "");

        /// <summary>
        /// Converts the integration version of the ConfigurationMode to its owning service contract counterpart.
        /// </summary>
        /// <param name="mode">The class to be converted.</param>
        /// <returns>The service contract version.</returns>
        public Dorveren.Configurator.ServiceContract.V3.ConfigurationMode ToContract(ConfigurationMode mode) =>
            (Dorveren.Configurator.ServiceContract.V3.ConfigurationMode)mode;

        /// <summary>
        /// Converts the service contract version of the ConfigurationMode to its integration counterpart.
        /// </summary>
        /// <param name="mode">The class to be converted.</param>
        /// <returns>The integration version.</returns>
        public ConfigurationMode ToIntegration(Dorveren.Configurator.ServiceContract.V3.ConfigurationMode mode) =>
            (ConfigurationMode)mode;

        /// <summary>
        /// Converts a list of integration parameters into a list of their contract equivalents.
        /// </summary>
        /// <param name="parameters">The list of integration parameters to be converted.</param>
        /// <returns>The service contract equivalent.</returns>
        public Dorveren.Configurator.ServiceContract.V3.IntegrationParameter[] ToContract(IEnumerable<IntegrationParameter> parameters)
        {
            if (parameters != null)
            {
                // ToArray forces each element through ToContract now, so a conversion failure
                // happens in this call.
                return parameters.Select(ToContract).ToArray();
            }
            return new Dorveren.Configurator.ServiceContract.V3.IntegrationParameter[0];
        }

        /// <summary>
        /// Converts a list of contract parameters into a list of their integration equivalents.
        /// </summary>
        /// <param name="parameters">The list of contract parameters to be converted.</param>
        /// <returns>The integration ready equivalent.</returns>
        public IEnumerable<IntegrationParameter> ToIntegration(Dorveren.Configurator.ServiceContract.V3.IntegrationParameter[] parameters)
        {
            if (parameters != null)
            {
                // The result is lazy: elements are converted and may throw only when the sequence
                // is enumerated, and enumerating it twice builds new parameter objects each time.
                return parameters.Select(ToIntegration);
            }
            return new IntegrationParameter[0];
        }

        /// <summary>
        /// Converts the integration data type class into the service contract version.
        /// </summary>
        /// <param name="param">The integration class to be converted.</param>
        /// <returns>The service contract version.</returns>
        public Dorveren.Configurator.ServiceContract.V3.IntegrationParameter ToContract(IntegrationParameter param) =>
            new Dorveren.Configurator.ServiceContract.V3.IntegrationParameter
            {
                Name = param.Name,
                Type = ToContract(param.Type),
                IsNull = param.IsNull,
                SimpleValue = param.ValueAsString,
                IsJsonObject = param.IsJsonObject
            };

        /// <summary>
        /// Converts the service Contract version of an IntegrationParameter to an integration ready version.
        /// </summary>
        /// <param name="param">The contract version to be converted into an integration ready version.</param>
        /// <returns>The integration ready version.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when an unsupported enumeration is found.</exception>
        public IntegrationParameter ToIntegration(Dorveren.Configurator.ServiceContract.V3.IntegrationParameter param)
        {
            // Only the scalar types String, Number, Boolean and DateTime are accepted as
            // integration parameters. When IsNull is set, SimpleValue is ignored and a typed null
            // is stored.
            switch (param.Type)
            {
                case Dorveren.Configurator.ServiceContract.V3.DataType.String:
                    return new IntegrationParameter(param.Name, param.IsNull ? null : param.SimpleValue)
                    {
                        IsJsonObject = param.IsJsonObject
                    };
                case Dorveren.Configurator.ServiceContract.V3.DataType.Number:
                    // InvariantCulture, as in the CommitParameter mapping, so "1.5" reads the same
                    // on every host.
                    return new IntegrationParameter(param.Name, param.IsNull ? (decimal?)null : Convert.ToDecimal(param.SimpleValue, CultureInfo.InvariantCulture))
                    {
                        IsJsonObject = param.IsJsonObject
                    };
                case Dorveren.Configurator.ServiceContract.V3.DataType.Boolean:
                    return new IntegrationParameter(param.Name, param.IsNull ? (bool?)null : Convert.ToBoolean(param.SimpleValue))
                    {
                        IsJsonObject = param.IsJsonObject
                    };
                case Dorveren.Configurator.ServiceContract.V3.DataType.DateTime:
                    return new IntegrationParameter(param.Name, param.IsNull ? (DateTime?)null : Convert.ToDateTime(param.SimpleValue, CultureInfo.InvariantCulture))
                    {
                        IsJsonObject = param.IsJsonObject
                    };
                case Dorveren.Configurator.ServiceContract.V3.DataType.StringArray:
                case Dorveren.Configurator.ServiceContract.V3.DataType.NumberArray:
                case Dorveren.Configurator.ServiceContract.V3.DataType.BooleanArray:
                case Dorveren.Configurator.ServiceContract.V3.DataType.Collection:
                case Dorveren.Configurator.ServiceContract.V3.DataType.CollectionArray:
                case Dorveren.Configurator.ServiceContract.V3.DataType.ArrayArray:
                case Dorveren.Configurator.ServiceContract.V3.DataType.UnassignedArray:
                case Dorveren.Configurator.ServiceContract.V3.DataType.Unassigned:
                case Dorveren.Configurator.ServiceContract.V3.DataType.DateTimeArray:
                    // These types are in the contract enum but have no integration parameter form,
                    // so they fail with a message that names the type.
                    throw new ArgumentOutOfRangeException("", $"DataType of {param.Type} is not supported for IntegrationParameters.");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts the list of integration data types to their equivalent contract version.
        /// </summary>
        /// <param name="parameters">The list of integration parmeters to converted.</param>
        /// <returns>The service contract equivalent.</returns>
        public Dorveren.Configurator.ServiceContract.V3.RapidOption[] ToContract(IEnumerable<RapidOption> parameters)
        {
            // A null sequence becomes an empty array, so the contract never receives null for
            // RapidOptions.
            if (parameters == null)
            {
                return new Dorveren.Configurator.ServiceContract.V3.RapidOption[0];
            }

            return parameters.Select(ToContract).ToArray();
        }

        /// <summary>
        /// Converts a list of contract objects into a list of their integration equivalents.
        /// </summary>
        /// <param name="parameters">The list of input options of type Dorveren.Configurator.ServiceContract.V3.RapidOption.</param>
        /// <returns>The list of input options of type LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption.</returns>
        public IEnumerable<RapidOption> ToIntegration(Dorveren.Configurator.ServiceContract.V3.RapidOption[] parameters)
        {
            // Returns an empty array for null; otherwise the result is lazy, as with the other
            // ToIntegration list mappers.
            if (parameters == null)
            {
                return new RapidOption[0];
            }

            return parameters.Select(ToIntegration);
        }

        /// <summary>
        /// Converts the integration ready data type to its service contract equivalent.
        /// </summary>
        /// <param name="param">The integration data type to be converted.</param>
        /// <returns>The service contract version of the data type.</returns>
        public Dorveren.Configurator.ServiceContract.V3.RapidOption ToContract(RapidOption param) =>
            new Dorveren.Configurator.ServiceContract.V3.RapidOption
            {
                VariableName = param.Name,
                ValueExpression = ToValueExpression(param)
            };

        /// <summary>
        /// Converts the integration ready data type to its Rapid application equivalent.
        /// </summary>
        /// <param name="param">The integration data type to be converted.</param>
        /// <returns>The Rapid application equivalent of the data type.</returns>
        private static string ToValueExpression(RapidOption param)
        {
            // Boolean and Number values are prefixed with "=" so the receiving side can tell a
            // typed literal from plain text; for example Number "12.5" becomes "=12.5" and Boolean
            // "True" becomes "=True". Strings and every other type pass through unchanged.
            switch (param.Type)
            {
                case DataType.Boolean:
                    // The value is only validated, not normalised: the original text is emitted,
                    // so "True" stays "True" rather than becoming "true".
                    if (bool.TryParse(param.Value, out var _))
                    {
                        return $"={param.Value}";
                    }
                    else
                    {
                        throw new ApplicationException($"Unable to convert {param.Value} for parameter {param.Name} to a boolean.");
                    }
                case DataType.Number:
                    // decimal.TryParse uses the current culture, so whether a value such as "1,5"
                    // passes depends on the host settings.
                    if (decimal.TryParse(param.Value, out var _))
                    {
                        return $"={param.Value}";
                    }
                    else
                    {
                        throw new ApplicationException($"Unable to convert {param.Value} for parameter {param.Name} to a number.");
                    }
                case DataType.String:
                // Any type other than Boolean and Number, including arrays and collections, is
                // sent as its raw value with no prefix.
                default:
                    return param.Value;
            }
        }

        /// <summary>
        /// Converts a contract object into its integration equivalent.
        /// </summary>
        /// <param name="param">The input option of type Dorveren.Configurator.ServiceContract.V3.RapidOption.</param>
        /// <returns>The input option of type LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption.</returns>
        public RapidOption ToIntegration(Dorveren.Configurator.ServiceContract.V3.RapidOption param)
        {
            // A leading "=" marks a typed literal, the inverse of ToValueExpression. The remainder
            // is tried as a number first, so "=1" becomes Number with value "1" and "=true"
            // becomes Boolean with value "true"; any other "=" expression stays a String and keeps
            // its "=" so the expression is not altered.
            if (param.ValueExpression.StartsWith("="))
            {
                var value = param.ValueExpression.Substring(1);
                // Number is tested before Boolean, so a value that parses as a decimal is never
                // typed as Boolean. The parse uses the current culture, so a text such as "=1,5"
                // may or may not count as a number depending on the host settings.
                if (decimal.TryParse(value, out var _))
                {
                    return new RapidOption(param.VariableName, value, DataType.Number);
                }
                else if (bool.TryParse(value, out var _))
                {
                    return new RapidOption(param.VariableName, value, DataType.Boolean);
                }
                else
                {
                    // The full expression including "=" is kept here, unlike the typed branches,
                    // so a round trip through ToValueExpression returns the same text.
                    return new RapidOption(param.VariableName, param.ValueExpression, DataType.String);
                }
            }
            // Expressions without a leading "=" are always treated as strings. A null
            // ValueExpression throws on the StartsWith call above.
            return new RapidOption(param.VariableName, param.ValueExpression, DataType.String);
        }

        /// <summary>
        /// Converts a list of integration objects into a list of their contract equivalents.
        /// </summary>
        /// <param name="parameters">The list of commit options of type LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter.</param>
        /// <returns>The list of commit options of type Dorveren.Configurator.ServiceContract.V3.CommitParameter.</returns>
        public Dorveren.Configurator.ServiceContract.V3.CommitParameter[] ToContract(IEnumerable<CommitParameter> parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToContract).ToArray();
            }
            return new Dorveren.Configurator.ServiceContract.V3.CommitParameter[0];
        }

        /// <summary>
        /// Converts a list of contract objects into a list of their integration equivalents.
        /// </summary>
        /// <param name="parameters">The list of commit options of type Dorveren.Configurator.ServiceContract.V3.CommitParameter.</param>
        /// <returns>The list of commit options of type LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter.</returns>
        public IEnumerable<CommitParameter> ToIntegration(Dorveren.Configurator.ServiceContract.V3.CommitParameter[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            // A null array yields an empty list. Non-null input gives a lazy Select, so both
            // shapes are enumerable but only one is a List.
            return new List<CommitParameter>();
        }

        /// <summary>
        /// Converts the integration version of a CommitParameter into a contract version of the class.
        /// </summary>
        /// <param name="param">The param to be converted.</param>
        /// <returns>The contract version of param.</returns>
        public Dorveren.Configurator.ServiceContract.V3.CommitParameter ToContract(CommitParameter param) =>
            new Dorveren.Configurator.ServiceContract.V3.CommitParameter()
            {
                Name = param.Name,
                Type = ToContract(param.Type),
                IsNull = param.IsNull,
                SimpleValue = param.Type.HasElements() ? null : param.ValueAsString,
                ValueElements = param.Type.HasElements() ? ToContract(param.ValueAsEnumerable) : null
            };

        /// <summary>
        /// Converts the service Contract version of an CommitParameter to an integration ready version.
        /// </summary>
        /// <param name="param">The contract version to be converted into an integration ready version.</param>
        /// <returns>The integration ready version.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when an unsupported enumeration is found.</exception>
        public CommitParameter ToIntegration(Dorveren.Configurator.ServiceContract.V3.CommitParameter param)
        {
            // Every scalar branch uses InvariantCulture, so commit values must use invariant
            // formats such as "1.5" or "True". Array types carry their elements in ValueElements,
            // which are converted recursively as commit parameters.
            switch (param.Type)
            {
                case Dorveren.Configurator.ServiceContract.V3.DataType.String:
                    return new CommitParameter(param.Name, param.IsNull ? null : param.SimpleValue);

                case Dorveren.Configurator.ServiceContract.V3.DataType.Number:
                    return new CommitParameter(param.Name, param.IsNull ? (decimal?)null : Convert.ToDecimal(param.SimpleValue, CultureInfo.InvariantCulture));

                case Dorveren.Configurator.ServiceContract.V3.DataType.Boolean:
                    return new CommitParameter(param.Name, param.IsNull ? (bool?)null : Convert.ToBoolean(param.SimpleValue, CultureInfo.InvariantCulture));

                case Dorveren.Configurator.ServiceContract.V3.DataType.DateTime:
                    return new CommitParameter(param.Name, param.IsNull ? (DateTime?)null : Convert.ToDateTime(param.SimpleValue, CultureInfo.InvariantCulture));

                case Dorveren.Configurator.ServiceContract.V3.DataType.StringArray:
                    // The element type passed here, String, is the scalar type of the array, not
                    // StringArray.
                    return new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(Integration.Data.DataType.String, ToIntegration(param.ValueElements)));

                case Dorveren.Configurator.ServiceContract.V3.DataType.NumberArray:
                    return new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(Integration.Data.DataType.Number, ToIntegration(param.ValueElements)));

                case Dorveren.Configurator.ServiceContract.V3.DataType.BooleanArray:
                    return new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(Integration.Data.DataType.Boolean, ToIntegration(param.ValueElements)));

                case Dorveren.Configurator.ServiceContract.V3.DataType.Collection:
                    // A collection holds named child commit parameters that are converted
                    // recursively. CollectionArray, ArrayArray, DateTimeArray and the Unassigned
                    // types are not accepted and fall through to the default.
                    return new CommitParameter(param.Name, param.IsNull ? null : new CommitParameterCollection(ToIntegration(param.ValueElements)));

                default:
                    // Throws with no parameter name or message, so the failing DataType must be
                    // found from the caller's context.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Converts a list of integration objects into a list of their contract equivalents.
        /// </summary>
        /// <param name="parameters">The list of commit options of type LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail.</param>
        /// <returns>The list of commit options of type Dorveren.Configurator.ServiceContract.V3.SummaryDetail.</returns>
        public Dorveren.Configurator.ServiceContract.V3.SummaryDetail[] ToContract(IEnumerable<SummaryDetail> parameters)
        {
            if (parameters != null)
            {
                // ToArray converts every detail at once, so the output does not depend on later
                // changes to the source sequence.
                return parameters.Select(ToContract).ToArray();
            }
            return new Dorveren.Configurator.ServiceContract.V3.SummaryDetail[0];
        }

        /// <summary>
        /// Converts a list of contract objects into a list of their integration equivalents.
        /// </summary>
        /// <param name="parameters">The list of commit options of type Dorveren.Configurator.ServiceContract.V3.SummaryDetail.</param>
        /// <returns>The list of commit options of type LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail.</returns>
        public IEnumerable<SummaryDetail> ToIntegration(Dorveren.Configurator.ServiceContract.V3.SummaryDetail[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            return new SummaryDetail[0];
        }

        /// <summary>
        /// Converts a list of contract objects into a list of their integration equivalents.
        /// </summary>
        /// <param name="parameters">The list of commit options of type Dorveren.Configurator.ServiceContract.V3.Detail.</param>
        /// <returns>The list of commit options of type LORVATRA.BelmeLix.Configurator.Integration.Data.Detail.</returns>
        public IEnumerable<Detail> ToIntegration(Dorveren.Configurator.ServiceContract.V3.Detail[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            return new Detail[0];
        }

        /// <summary>
        /// Converts the integration version of a SummaryDetail into a contract version of the class.
        /// </summary>
        /// <param name="param">The param to be converted.</param>
        /// <returns>The contract version of param.</returns>
        public Dorveren.Configurator.ServiceContract.V3.SummaryDetail ToContract(SummaryDetail param) =>
            new Dorveren.Configurator.ServiceContract.V3.SummaryDetail()
            {
                PrintSequence = param.PrintSequence,
                PrintCode = param.PrintCode,
                Description = param.Description,
                Value = param.Value
            };

        /// <summary>
        /// Converts the service Contract version of an SummaryDetail to an integration ready version.
        /// </summary>
        /// <param name="param">The contract version to be converted into an integration ready version.</param>
        /// <returns>The integration ready version.</returns>
        public SummaryDetail ToIntegration(Dorveren.Configurator.ServiceContract.V3.SummaryDetail param) =>
            new SummaryDetail(param.PrintSequence, param.PrintCode, param.Description, param.Value);

        /// <summary>
        /// Converts the service Contract version of an Detail to an integration ready version.
        /// </summary>
        /// <param name="param">The contract version to be converted into an integration ready version.</param>
        /// <returns>The integration ready version.</returns>
        public Detail ToIntegration(Dorveren.Configurator.ServiceContract.V3.Detail param) =>
            new Detail(param.PrintSequence, param.DetailSequence, param.PrintCode, param.Description,
                ToIntegration(param.Type), ToIntegration(param.DataType), param.SimpleValue);

        /// <summary>
        /// Converts the service Contract version of an DetailType to an integration ready version.
        /// </summary>
        /// <param name="type">The contract version to be converted into an integration ready version.</param>
        /// <returns>The integration ready version.</returns>
        private static DetailType ToIntegration(Dorveren.Configurator.ServiceContract.V3.DetailType type)
        {
            // Only the four detail kinds are mapped; any other value throws
            // ArgumentOutOfRangeException naming "type".
            switch (type)
            {
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Summary:
                    return DetailType.Summary;
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Pricing:
                    return DetailType.Pricing;
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Order:
                    return DetailType.Order;
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Proofing:
                    return DetailType.Proofing;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <inheritdoc />
        public Integration.Data.DataType ToIntegration(Dorveren.Configurator.ServiceContract.V3.DataType type)
        {
            // This is the inverse of ToContract(DataType). The two switches must list the same
            // members or a round trip will throw.
            switch (type)
            {
                case Dorveren.Configurator.ServiceContract.V3.DataType.Boolean:
                    return DataType.Boolean;
                case Dorveren.Configurator.ServiceContract.V3.DataType.String:
                    return DataType.String;
                case Dorveren.Configurator.ServiceContract.V3.DataType.Number:
                    return DataType.Number;
                case Dorveren.Configurator.ServiceContract.V3.DataType.DateTime:
                    return DataType.DateTime;
                case Dorveren.Configurator.ServiceContract.V3.DataType.BooleanArray:
                    return DataType.BooleanArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.StringArray:
                    return DataType.StringArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.NumberArray:
                    return DataType.NumberArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.Collection:
                    return DataType.Collection;
                case Dorveren.Configurator.ServiceContract.V3.DataType.CollectionArray:
                    return DataType.CollectionArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.ArrayArray:
                    return DataType.ArrayArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.UnassignedArray:
                    return DataType.UnassignedArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.Unassigned:
                    return DataType.Unassigned;
                case Dorveren.Configurator.ServiceContract.V3.DataType.DateTimeArray:
                    return DataType.DateTimeArray;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// Converts the integration version of an MfgTemplateAttribute to its contract equivalent.
        /// </summary>
        /// <param name="attributes">The attributes to be converted.</param>
        /// <returns>A collection of contract attributes.</returns>
        public IList<MfgTemplateAttribute> ToContract(IList<Data.MfgTemplateAttribute> attributes)
        {
            // No null check: a null list throws ArgumentNullException from Select. Each
            // attribute's DataType must map or the whole conversion fails.
            return attributes.Select(x => new MfgTemplateAttribute()
            {
                Name = x.Name,
                DataType = ToContract(x.DataType),
                Description = x.Description,
                IsRequired = x.IsRequired,
                DefaultValue = x.DefaultValue
            }).ToList();
        }

        /// <inheritdoc />
        public IList<IntegrationTemplateAttribute> ToContract(IList<Data.IntegrationTemplateAttribute> attributes)
        {
            // As above, a null list is not accepted. DefaultValue is copied as it is, without any
            // check against DataType.
            return attributes.Select(x => new IntegrationTemplateAttribute()
            {
                Name = x.Name,
                DataType = ToContract(x.DataType),
                DefaultValue = x.DefaultValue,
                Description = x.Description
            }).ToList();
        }

        #endregion
    }
}
