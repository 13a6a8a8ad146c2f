/*
 * Converts objects between the integration data model and the V2 service contract model, in both
 * directions, through overloaded ToIntegration and ToContract methods. The larger conversions,
 * such as input parameters and configuration summaries, build their result by calling the smaller
 * overloads for nested parameters, enums, details and applications. Output DTOs are only
 * null-checked here and then handed to ConfigurationDtoMapper or FileContentDtoMapper. The class
 * keeps no per-instance state, and its only field is a static culture used when checking rapid
 * option numbers. Most enum conversions switch member by member and throw on unknown values, while
 * ConfigurationMode is converted by a plain numeric cast.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorveren.Configurator.ServiceContract.V2;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using ConfigurationResult = Dorveren.Configurator.ServiceContract.V2.ConfigurationResult;
using ConfigurationMode = Dorveren.Configurator.ServiceContract.V2.ConfigurationMode;
using ConfigurationSummary = LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary;
using CultureInfo = System.Globalization.CultureInfo;


namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    /// <summary>
    /// Maps between the <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data"/> domain and
    /// the <see cref="Dorveren.Configurator.ServiceContract.V2"/> contract domain.
    /// </summary>
    internal class IntegrationToContractMapper : IIntegrationToContractMapper
    {
        /// <summary>
        /// Used only by the rapid option conversions, together with NumberStyles.Any, to decide
        /// whether text is a number. Parameter values elsewhere are parsed with the invariant
        /// culture instead. Under en-US with NumberStyles.Any, text such as "$1,234.50" or "(5)"
        /// counts as numeric.
        /// </summary>
        private static readonly CultureInfo CultureInfoForParsing = new CultureInfo("en-US");

        #region IntegrationToContractMapper Implementation

        /// <summary>
        /// Convert from the Contract version <see cref="Dorveren.Configurator.ServiceContract.V2.InputParameters"/> to the Integrations <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters"/>
        /// </summary>
        /// <param name="inputParams">
        /// The contract version of the input parameters.
        /// </param>
        /// <returns>
        /// The integrations version of the input parameters.
        /// </returns>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters ToIntegration(Dorveren.Configurator.ServiceContract.V2.InputParameters inputParams)
        {
            // Part, HeaderDetail and SourceHeaderDetail are dereferenced directly, so each must be
            // non-null on the contract object or a NullReferenceException is thrown. The nested
            // part and header/detail objects are flattened into separate fields, which reverses
            // the grouping that ToContract(Application, InputParameters) builds.
            var inputParameters = new LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters()
                                      {
                                              PartNamespace = inputParams.Part.Namespace
                                          ,   PartNumber = inputParams.Part.Name
                                          ,   HeaderId = inputParams.HeaderDetail.HeaderId
                                          ,   DetailId = inputParams.HeaderDetail.DetailId
                                          ,   SourceHeaderId = inputParams.SourceHeaderDetail.HeaderId
                                          ,   SourceDetailId = inputParams.SourceHeaderDetail.DetailId
                                          ,   Mode = ToIntegration(inputParams.Mode)
                                          ,   Profile = inputParams.Profile
                                          ,   VariantKey = inputParams.VariantKey
                                      };

            // Clearing first means the result holds exactly the contract's parameters and nothing
            // else that the new object's collection may already contain. ToIntegration on the
            // array returns a deferred Select, so each element is converted while AddRange
            // enumerates it. An unsupported array type or a malformed number therefore throws from
            // this line, and a null contract array adds nothing.
            inputParameters.IntegrationParameters.Clear();
            inputParameters.IntegrationParameters.AddRange(ToIntegration(inputParams.IntegrationParameters));

            // Unlike the integration parameters, the rapid options are appended without a Clear,
            // so anything the new object's RapidOptions already holds is kept ahead of the
            // converted options. Conversion is deferred until AddRange enumerates, and a null
            // contract array adds nothing.
            inputParameters.RapidOptions.AddRange(ToIntegration(inputParams.RapidOptions));

            // The returned object is fully materialised, because both AddRange calls have already
            // enumerated their deferred sequences.
            return inputParameters;
        }

        /// <summary>
        /// Convert the Integration version of the <see cref="MfgTemplateAttribute"/> to the Contract version <see cref="Dorveren.Configurator.ServiceContract.V2.MfgTemplateAttribute"/>
        /// </summary>
        /// <param name="attributes">
        /// The Integrations version of the <see cref="IList{T}"/> collection of <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.MfgTemplateAttribute"/>.
        /// </param>
        /// <returns>
        /// The Contract version of the <see cref="IList{T}"/> collection of <see cref="Dorveren.Configurator.ServiceContract.V2.MfgTemplateAttribute"/>.
        /// </returns>
        public IList<Dorveren.Configurator.ServiceContract.V2.MfgTemplateAttribute> ToContract(IList<LORVATRA.BelmeLix.Configurator.Integration.Data.MfgTemplateAttribute> attributes)
        {
            // Each attribute becomes a new contract object, and ToList materialises the result
            // immediately. Enumerable.Select throws ArgumentNullException on a null list, so
            // callers must pass a list, which may be empty. DataType goes through
            // ToContract(DataType), which throws ArgumentOutOfRangeException for any value outside
            // its eight named cases.
            return attributes.Select(x => new Dorveren.Configurator.ServiceContract.V2.MfgTemplateAttribute()
                                              {
                                                      Name = x.Name
                                                  ,   DataType = this.ToContract(x.DataType)
                                                  ,   Description = x.Description
                                                  ,   IsRequired = x.IsRequired
                                                  ,   DefaultValue = x.DefaultValue
                                              }).ToList();
        }

        /// <summary>
        /// Convert the Integration version of the <see cref="IntegrationTemplateAttribute"/> to the Contract version <see cref="Dorveren.Configurator.ServiceContract.V2.IntegrationTemplateAttribute"/>
        /// </summary>
        /// <param name="attributes">
        /// The Integrations version of the <see cref="IList{T}"/> collection of <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationTemplateAttribute"/>.
        /// </param>
        /// <returns>
        /// The Contract version of the <see cref="IList{T}"/> collection of <see cref="Dorveren.Configurator.ServiceContract.V2.IntegrationTemplateAttribute"/>.
        /// </returns>
        public IList<Dorveren.Configurator.ServiceContract.V2.IntegrationTemplateAttribute> ToContract(IList<LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationTemplateAttribute> attributes)
        {
            // Same per-element mapping as the manufacturing template attributes, except that there
            // is no IsRequired flag to copy. A null list throws, and an empty list gives an empty
            // result.
            return attributes.Select(x => new Dorveren.Configurator.ServiceContract.V2.IntegrationTemplateAttribute()
                                              {
                                                      Name = x.Name
                                                    , DataType = this.ToContract(x.DataType)
                                                    , DefaultValue = x.DefaultValue
                                                    , Description = x.Description
                                              }).ToList();
        }

        /// <summary>
        /// Converts from the integration version to the contract version <see cref="Dorveren.Configurator.ServiceContract.V2.InputParameters"/>.
        /// </summary>
        /// <param name="application">
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Application"/> to use during configuration.
        /// </param>
        /// <param name="inputParams">
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters"/> integration domain object.
        /// </param>
        /// <returns>
        /// A <see cref="Dorveren.Configurator.ServiceContract.V2.InputParameters"/> contract domain object.
        /// </returns>
        public Dorveren.Configurator.ServiceContract.V2.InputParameters ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.Application application, LORVATRA.BelmeLix.Configurator.Integration.Data.InputParameters inputParams)
        {
            // Rebuilds the nested contract shape from the flat integration fields. Part and both
            // HeaderDetail objects are created here, so they are never null on the result. The
            // application is converted through ToContract(Application), which dereferences it, so
            // a null application throws. Integration parameters are read from the collection's
            // Values, and both parameter arrays are materialised with ToArray, so any conversion
            // error is raised here rather than later.
            return new Dorveren.Configurator.ServiceContract.V2.InputParameters()
                    {
                            Application = ToContract(application)
                        ,   Part = new Dorveren.Configurator.ServiceContract.V2.Part { Namespace = inputParams.PartNamespace, Name = inputParams.PartNumber }
                        ,   HeaderDetail = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = inputParams.HeaderId, DetailId = inputParams.DetailId }
                        ,   SourceHeaderDetail = new Dorveren.Configurator.ServiceContract.V2.HeaderDetail { HeaderId = inputParams.SourceHeaderId, DetailId = inputParams.SourceDetailId }
                        ,   Mode = ToContract(inputParams.Mode)
                        ,   Profile = inputParams.Profile
                        ,   VariantKey = inputParams.VariantKey
                        ,   IntegrationParameters = this.ToContract(inputParams.IntegrationParameters.Values)
                        ,   RapidOptions = this.ToContract(inputParams.RapidOptions)
                    };
        }

        /// <summary>
        /// Convert from the contracts <see cref="Dorveren.Configurator.ServiceContract.V2.ConfigurationSummary"/> to the integrations <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary"/>.
        /// </summary>
        /// <param name="contract">
        /// The <see cref="Dorveren.Configurator.ServiceContract.V2.ConfigurationSummary"/> to convert
        /// </param>
        /// <returns>
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationSummary"/> object.
        /// </returns>
        public ConfigurationSummary ToIntegration(Dorveren.Configurator.ServiceContract.V2.ConfigurationSummary contract)
        {
            // A missing summary maps to null instead of throwing, so callers can pass an absent
            // summary straight through.
            if (contract == null)
                return null;

            // The constructor arguments are passed positionally, so their order must match the
            // ConfigurationSummary constructor. Each part is converted by the matching overload.
            // InputParameters is not null-checked, and ToIntegration(InputParameters) dereferences
            // its Part, so a summary without input parameters throws here. The array overloads
            // return deferred Select sequences, so a bad element, such as a non-numeric Number
            // commit parameter, raises its exception only when that sequence is enumerated. Each
            // enumeration also builds fresh objects again.
            return new ConfigurationSummary(contract.Message, ToIntegration(contract.Result), ToIntegration(contract.InputParameters), 
                                            ToIntegration(contract.CommitParameters), ToIntegration(contract.SummaryDetails),
                                            ToIntegration(contract.PricingDetails), ToIntegration(contract.OrderDetails), ToIntegration(contract.ProofingDetails), contract.Content, contract.VariantKey);
        }

        /// <summary>
        /// Converts from the Contract version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto"/>
        /// to the Integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Configuration"/> object 
        /// </summary>
        /// <param name="configurationDto">
        /// The Contract domain <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto"/> to convert.
        /// </param>
        /// <returns>
        /// The Integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Configuration"/>.
        /// </returns>
        public Data.Outputs.Configuration ToIntegration(Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto configurationDto)
        {
            // A null DTO yields null without calling ConfigurationDtoMapper. Any non-null DTO is
            // converted entirely by that mapper.
            if (configurationDto != null)
            {
                return ConfigurationDtoMapper.ToIntegration(configurationDto);
            }
            return null;
        }

        /// <summary>
        /// Converts from the contracts version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto"/> 
        /// to the integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent"/> object. 
        /// </summary>
        /// <param name="fileContentDto">
        /// The Contract domain <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto"/> object to convert.
        /// </param>
        /// <returns>
        /// The Integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent"/>.
        /// </returns>
        public Data.Outputs.FileContent ToIntegration(Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto fileContentDto)
        {
            // The same null guard applies to a single file content. A non-null value is converted
            // by FileContentDtoMapper.
            if (fileContentDto != null)
            {
                return FileContentDtoMapper.ToIntegration(fileContentDto);
            }
            return null;
        }

        /// <summary>
        /// Converts from the contracts version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto"/> 
        /// collection to the integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent"/> collection object. 
        /// </summary>
        /// <param name="fileContentDto">
        /// The Contract domain <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto"/> collection to convert.
        /// </param>
        /// <returns>
        /// The Integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent"/> collection.
        /// </returns>
        public Data.Outputs.FileContent[] ToIntegration(Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto[] fileContentDto)
        {
            // The array form is guarded the same way: a null array returns null rather than an
            // empty array. A non-null array, even an empty one, is passed to FileContentDtoMapper.
            if (fileContentDto != null)
            {
                return FileContentDtoMapper.ToIntegration(fileContentDto);
            }
            return null;
        }

        /// <summary>
        /// Converts from the contacts version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.PageDto"/> collection
        /// to the integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Page"/> collection object.
        /// </summary>
        /// <param name="pageDtos">
        /// The <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.PageDto"/> collection to convert.
        /// </param>
        /// <returns>
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Page"/> integrations version of the collection.
        /// </returns>
        public IList<Data.Outputs.Page> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.PageDto> pageDtos)
        {
            // Null maps to null here as well, unlike the parameter array overloads, which turn
            // null into an empty collection.
            if (pageDtos != null)
            {
                return ConfigurationDtoMapper.ToIntegration(pageDtos);
            }
            return null;
        }

        /// <summary>
        /// Converts from the contracts version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.ComponentDto"/> collection
        /// to the integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Component"/> collection object.
        /// </summary>
        /// <param name="componentDtos">
        /// The <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.ComponentDto"/> collection to convert.
        /// </param>
        /// <returns>
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Component"/> integrations version of the collection.
        /// </returns>
        public IList<Data.Outputs.Component> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.ComponentDto> componentDtos)
        {
            // The component list follows the same null-to-null rule before ConfigurationDtoMapper
            // converts it.
            if (componentDtos != null)
            {
                return ConfigurationDtoMapper.ToIntegration(componentDtos);
            }
            return null;
        }

        /// <summary>
        /// Converts from the contracts version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.IntegrationOutputDto"/> collection
        /// to the integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.IntegrationOutput"/> collection object.
        /// </summary>
        /// <param name="integrationOutputDtos">
        /// The <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.IntegrationOutputDto"/> collection to convert.
        /// </param>
        /// <returns>
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.IntegrationOutput"/> integrations version of the collection.
        /// </returns>
        public IList<Data.Outputs.IntegrationOutput> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.IntegrationOutputDto> integrationOutputDtos)
        {
            // The integration output list follows the same null-to-null rule before
            // ConfigurationDtoMapper converts it.
            if (integrationOutputDtos != null)
            {
                return ConfigurationDtoMapper.ToIntegration(integrationOutputDtos);
            }
            return null;
        }

        /// <summary>
        /// Converts from the contracts version of <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.BomComponentDto"/> collection
        /// to the integrations version <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent"/> collection object.
        /// </summary>
        /// <param name="bomComponentDtos">
        /// The <see cref="Dorveren.Configurator.ServiceContract.V2.OutputData.BomComponentDto"/> collection to convert.
        /// </param>
        /// <returns>
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent"/> integrations version of the collection.
        /// </returns>
        public IList<Data.Outputs.BomComponent> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.BomComponentDto> bomComponentDtos)
        {
            // The BOM component list follows the same null-to-null rule before
            // ConfigurationDtoMapper converts it.
            if (bomComponentDtos != null)
            {
                return ConfigurationDtoMapper.ToIntegration(bomComponentDtos);
            }
            return null;
        }

        /// <summary>
        /// Converts the contract version of the <see cref="ConfigurationResult"/> to the Integrations version 
        /// <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult"/>.
        /// </summary>
        /// <param name="result">
        /// The <see cref="ConfigurationResult"/> contract version of the result of the configuration.
        /// </param>
        /// <returns>
        /// The <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult"/> version of the result of the configuration.
        /// </returns>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult ToIntegration(ConfigurationResult result)
        {
            // Maps by member name rather than by numeric cast, so the two enums may number their
            // members differently. Any value that is not one of the six named results, such as an
            // integer cast to the enum, is rejected.
            switch (result)
            {
                case ConfigurationResult.Success:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult.Success;
                case ConfigurationResult.Error:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult.Error;
                case ConfigurationResult.Cancel:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult.Cancel;
                case ConfigurationResult.PartialSave:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult.PartialSave;
                case ConfigurationResult.Queued:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult.Queued;
                case ConfigurationResult.Processing:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationResult.Processing;
                default:
                    // The parameter name "result" identifies the offending argument in the
                    // exception.
                    throw new ArgumentOutOfRangeException("result");
            }
        }
        #endregion


        #region Application

        /// <summary>
        /// Convert from the Integration version to the Contract version of <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Application"/>.
        /// </summary>
        /// <param name="application">
        /// The Integration verison of the application object to convert.
        /// </param>
        /// <returns>
        /// The Contract domain <see cref="Dorveren.Configurator.ServiceContract.V2.Application"/> object.
        /// </returns>
        public Dorveren.Configurator.ServiceContract.V2.Application ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.Application application)
        {
            // Copies only Instance and Name. A null application throws a NullReferenceException
            // here.
            return new Dorveren.Configurator.ServiceContract.V2.Application()
                    {
                            Instance = application.Instance
                        ,   Name = application.Name
                    };
        }

        /// <summary>
        /// Convert from the Contract version to the Integration version of <see cref="Dorveren.Configurator.ServiceContract.V2.Application"/>.
        /// </summary>
        /// <param name="application">
        /// The Contract domain verison of the application object to convert.
        /// </param>
        /// <returns>
        /// The Integration domain <see cref="LORVATRA.BelmeLix.Configurator.Integration.Data.Application"/> object.
        /// </returns>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.Application ToIntegration(Dorveren.Configurator.ServiceContract.V2.Application application)
        {
            // The contract carries only Instance and Name, so the third constructor argument is
            // passed as an empty string. An Application sent to the contract and back therefore
            // returns with an empty string in that position.
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.Application(application.Instance, application.Name, "");
        }

        #endregion

        #region Configuration Mode
        /// <summary>
        /// A direct cast keeps the underlying integer, so this works only while both enums use the
        /// same numeric values for the same modes. An undefined value passes through unchanged
        /// instead of throwing, unlike the switch-based conversions.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.ConfigurationMode ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationMode mode)
        {
            return (Dorveren.Configurator.ServiceContract.V2.ConfigurationMode)mode;
        }

        /// <summary>
        /// This is the inverse cast, with the same reliance on matching numeric values and no check
        /// for undefined values.
        /// </summary>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationMode ToIntegration(Dorveren.Configurator.ServiceContract.V2.ConfigurationMode mode)
        {
            return (LORVATRA.BelmeLix.Configurator.Integration.Data.ConfigurationMode)mode;
        }

        #endregion

        #region IntegrationParameter

        /// <summary>
        /// A null sequence gives an empty array, so the contract never receives a null parameter
        /// list. ToArray converts every parameter immediately.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.IntegrationParameter[] ToContract(IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter> parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToContract).ToArray();
            }
            return new Dorveren.Configurator.ServiceContract.V2.IntegrationParameter[0];
        }

        /// <summary>
        /// A null array gives an empty array. Otherwise the result is a deferred Select, so
        /// elements are converted, and may throw, only when the caller enumerates them.
        /// </summary>
        public IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter> ToIntegration(Dorveren.Configurator.ServiceContract.V2.IntegrationParameter[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter[0];
        }

        /// <summary>
        /// Only the simple string form of the value is sent, and no element list is produced. The
        /// type is mapped through ToContract(DataType), which accepts array and collection types,
        /// but ToIntegration rejects those types for integration parameters.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.IntegrationParameter ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter param)
        {
            return new Dorveren.Configurator.ServiceContract.V2.IntegrationParameter
            {
                Name = param.Name
                , Type = ToContract(param.Type)
                , IsNull = param.IsNull
                , SimpleValue = param.ValueAsString
            };
        }

        public LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter ToIntegration(Dorveren.Configurator.ServiceContract.V2.IntegrationParameter param)
        {
            // Chooses the typed constructor from the contract's declared type. The text in
            // SimpleValue is parsed into that type unless IsNull is set, in which case a null of
            // the matching type is passed.
            switch (param.Type)
            {
                // String values are used as given, with no parsing.
                case Dorveren.Configurator.ServiceContract.V2.DataType.String:
                    return new LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter(param.Name, param.IsNull ? null : param.SimpleValue);
                case Dorveren.Configurator.ServiceContract.V2.DataType.Number:
                    // Numbers and dates are parsed with the invariant culture, as commit
                    // parameters are. A null SimpleValue with IsNull
                    // false gives 0 or false for Number and Boolean, and DateTime.MinValue for
                    // DateTime.
                    return new LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter(param.Name, param.IsNull ? null : (decimal?)Convert.ToDecimal(param.SimpleValue, CultureInfo.InvariantCulture));
                // Convert.ToBoolean accepts only "true" or "false", in any letter case, so text
                // such as "1" or "yes" throws a FormatException.
                case Dorveren.Configurator.ServiceContract.V2.DataType.Boolean:
                    return new LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter(param.Name, param.IsNull ? null : (bool?)Convert.ToBoolean(param.SimpleValue));
                // DateTime text is read with invariant culture rules, so the result does not
                // depend on the server's current culture. Text that cannot be read as a date
                // throws a FormatException.
                case Dorveren.Configurator.ServiceContract.V2.DataType.DateTime:
                    return new LORVATRA.BelmeLix.Configurator.Integration.Data.IntegrationParameter(param.Name, param.IsNull ? null : (DateTime?)Convert.ToDateTime(param.SimpleValue, CultureInfo.InvariantCulture));


                // Arrays and collections are not supported.
                case Dorveren.Configurator.ServiceContract.V2.DataType.StringArray:
                case Dorveren.Configurator.ServiceContract.V2.DataType.NumberArray:
                case Dorveren.Configurator.ServiceContract.V2.DataType.BooleanArray:
                case Dorveren.Configurator.ServiceContract.V2.DataType.Collection:
                    // An empty string is given as the parameter name, and the message names the
                    // type. For a Collection parameter it reads "DataType of Collection is not
                    // supported for IntegrationParameters."
                    throw new ArgumentOutOfRangeException("", string.Format("DataType of {0} is not supported for IntegrationParameters.", param.Type));
                default:
                    // Reached only for values outside the eight named data types, for example an
                    // integer cast to the enum.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region RapidOptions

        /// <summary>
        /// A null sequence becomes an empty array. Otherwise every option is converted immediately
        /// by ToArray, so an ApplicationException from ToValueExpression is raised here.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.RapidOption[] ToContract(IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption> parameters)
        {
            if (parameters == null)
            {
                return new Dorveren.Configurator.ServiceContract.V2.RapidOption[0];
            }
            return parameters.Select(ToContract).ToArray();
        }

        /// <summary>
        /// A null array becomes an empty array. Otherwise the result is a deferred Select that
        /// converts each option when it is enumerated.
        /// </summary>
        public IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption> ToIntegration(Dorveren.Configurator.ServiceContract.V2.RapidOption[] parameters)
        {
            if (parameters == null)
            {
                return new LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption[0];
            }
            return parameters.Select(ToIntegration);
        }

        /// <summary>
        /// The option's name becomes VariableName. Its value becomes an expression whose leading
        /// "=" marks a Boolean or Number, a marker that ToIntegration(RapidOption) uses to work out
        /// the type again.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.RapidOption ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption param)
        {
            return new Dorveren.Configurator.ServiceContract.V2.RapidOption
            {
                VariableName = param.Name,
                ValueExpression = ToValueExpression(param)
            };
        }

        /// <summary>
        /// Typed values are checked, then prefixed with "=". For example, Boolean "true" becomes
        /// "=true" and Number "12.5" becomes "=12.5". Every other type, including String and
        /// DateTime, is returned as is with no prefix, and a null value stays null. Because of
        /// this, a DateTime option read back by ToIntegration comes back typed as String.
        /// </summary>
        private static string ToValueExpression(LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption param)
        {
            switch (param.Type)
            {
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Boolean:
                    bool bValue;
                    // TryParse only validates the text. A null or non-boolean value fails and
                    // falls through to the throw.
                    if (bool.TryParse(param.Value, out bValue))
                    {
                        // The original text is kept rather than the parsed bool, so "TRUE" is sent
                        // as "=TRUE".
                        return "=" + param.Value;
                    }
                    // The message includes both the rejected value and the parameter name.
                    throw new ApplicationException(string.Format("Unable to convert {0} for parameter {1} to a boolean.", param.Value, param.Name));
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Number:
                    decimal nValue;
                    // NumberStyles.Any under en-US also accepts thousands separators, currency
                    // symbols, exponents and parentheses. As a result, "1,000" and "$5" both pass
                    // this check.
                    if (decimal.TryParse(param.Value, NumberStyles.Any, CultureInfoForParsing, out nValue))
                    {
                        // The original text is kept, not a normalised decimal, so "1,000" is sent
                        // as "=1,000".
                        return "=" + param.Value;
                    }
                    // The message includes both the rejected value and the parameter name.
                    throw new ApplicationException(string.Format("Unable to convert {0} for parameter {1} to a number.", param.Value, param.Name));
                default:
                    // Values of String, DateTime and the array and collection types pass straight
                    // through with no "=" prefix.
                    return param.Value;
            }
        }

        public LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption ToIntegration(Dorveren.Configurator.ServiceContract.V2.RapidOption param)
        {
            // A leading "=" marks a typed value, and anything else is a String. ValueExpression
            // must not be null, or StartsWith throws. For example, "abc" becomes a String option
            // "abc".
            if (param.ValueExpression.StartsWith("="))
            {
                // Drops the "=" so that the remaining text can be tested as a number or a boolean,
                // and so that the typed option stores the bare value.
                var valueExpression = param.ValueExpression.Substring(1);

                decimal nValue;
                // Uses the same en-US culture and NumberStyles.Any as ToValueExpression, so any
                // text accepted there as a number is recognised here again. For example, "=42"
                // becomes Number "42". A String option whose value happens to be "=5" is also read
                // back as Number "5".
                if (decimal.TryParse(valueExpression, NumberStyles.Any, CultureInfoForParsing, out nValue))
                {
                    return new LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption(param.VariableName, valueExpression, LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Number);
                }

                bool bValue;
                // For example, "=True" becomes Boolean "True", with the stripped text kept as
                // given.
                if (bool.TryParse(valueExpression, out bValue))
                {
                    return new LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption(param.VariableName, valueExpression, LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Boolean);
                }

                // An "=" expression that is neither a number nor a boolean, such as "=A+B", stays
                // a String and keeps its leading "=". The full text "=A+B" is stored.
                return new LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption(param.VariableName, param.ValueExpression, LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.String);
            }
           
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.RapidOption(param.VariableName, param.ValueExpression, LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.String);
        }
        #endregion

        #region CommitParameter

        /// <summary>
        /// A null sequence becomes an empty array. Otherwise ToArray converts every parameter,
        /// including nested element lists, immediately.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.CommitParameter[] ToContract(IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter> parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToContract).ToArray();
            }
            return new Dorveren.Configurator.ServiceContract.V2.CommitParameter[0];
        }

        /// <summary>
        /// A null array gives an empty List, not an array as the neighbouring overloads do.
        /// Otherwise the result is a deferred Select that converts each element when it is
        /// enumerated.
        /// </summary>
        public IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter> ToIntegration(Dorveren.Configurator.ServiceContract.V2.CommitParameter[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            return new List<LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter>();
        }

        /// <summary>
        /// HasElements on the type decides which of the two value fields is filled, and the other
        /// is set to null. Types with elements send their members as ValueElements, converted
        /// through the collection overload, which calls this method for each element. Nested arrays
        /// and collections are therefore converted recursively. All other types send the value as a
        /// single string.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.CommitParameter ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter param)
        {
            return new Dorveren.Configurator.ServiceContract.V2.CommitParameter
            {
                Name = param.Name
                , Type = ToContract(param.Type)
                , IsNull = param.IsNull
                , SimpleValue = param.Type.HasElements() ? null : param.ValueAsString
                , ValueElements = param.Type.HasElements() ? ToContract(param.ValueAsEnumerable) : null
            };
        }

        /// <summary>
        /// Mirrors ToContract(CommitParameter). Scalar types parse SimpleValue, while array and
        /// collection types rebuild their members from ValueElements by calling this method again
        /// for each element. In every case, IsNull gives a null value of the matching kind.
        /// </summary>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.CommitParameter ToIntegration(Dorveren.Configurator.ServiceContract.V2.CommitParameter param)
        {
            switch (param.Type)
            {
                case Dorveren.Configurator.ServiceContract.V2.DataType.String:
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : param.SimpleValue);
                case Dorveren.Configurator.ServiceContract.V2.DataType.Number:
                    // Number text is parsed with the invariant culture, so "1234.5" gives 1234.5
                    // whatever the server culture is. Text that is not a number throws a
                    // FormatException.
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : (decimal?)Convert.ToDecimal(param.SimpleValue, CultureInfo.InvariantCulture));
                case Dorveren.Configurator.ServiceContract.V2.DataType.Boolean:
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : (bool?)Convert.ToBoolean(param.SimpleValue, CultureInfo.InvariantCulture));
                case Dorveren.Configurator.ServiceContract.V2.DataType.DateTime:
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : (DateTime?)Convert.ToDateTime(param.SimpleValue, CultureInfo.InvariantCulture));


                case Dorveren.Configurator.ServiceContract.V2.DataType.StringArray:
                    // The element type is fixed here as String, and the members come from a
                    // deferred conversion of ValueElements. A null ValueElements gives an empty
                    // element list instead of throwing.
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(Data.DataType.String, ToIntegration(param.ValueElements)));
                case Dorveren.Configurator.ServiceContract.V2.DataType.NumberArray:
                    // This is the same as the string array case, with Number as the element type.
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(Data.DataType.Number, ToIntegration(param.ValueElements)));
                case Dorveren.Configurator.ServiceContract.V2.DataType.BooleanArray:
                    // This is the same as the string array case, with Boolean as the element type.
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : new CommitParameterArray(Data.DataType.Boolean, ToIntegration(param.ValueElements)));

                case Dorveren.Configurator.ServiceContract.V2.DataType.Collection:
                    // A collection records no single element type, so its members may each have
                    // their own type. Each member is converted recursively through the same
                    // switch.
                    return new Data.CommitParameter(param.Name, param.IsNull ? null : new CommitParameterCollection(ToIntegration(param.ValueElements)));
                default:
                    // Reached only for values outside the eight named data types.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region SummaryDetail

        /// <summary>
        /// A null sequence becomes an empty array. Otherwise ToArray converts every summary detail
        /// immediately.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.SummaryDetail[] ToContract(IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail> parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToContract).ToArray();
            }
            return new Dorveren.Configurator.ServiceContract.V2.SummaryDetail[0];
        }

        /// <summary>
        /// A null array becomes an empty array. Otherwise the result is a deferred Select.
        /// </summary>
        public IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail> ToIntegration(Dorveren.Configurator.ServiceContract.V2.SummaryDetail[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail[0];
        }

        /// <summary>
        /// A null array becomes an empty array. Otherwise each detail is converted lazily as the
        /// caller enumerates.
        /// </summary>
        public IEnumerable<LORVATRA.BelmeLix.Configurator.Integration.Data.Detail> ToIntegration(Dorveren.Configurator.ServiceContract.V2.Detail[] parameters)
        {
            if (parameters != null)
            {
                return parameters.Select(ToIntegration);
            }
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.Detail[0];
        }

        /// <summary>
        /// This is a direct copy of all four fields, with no conversion.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.SummaryDetail ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail param)
        {
            return new Dorveren.Configurator.ServiceContract.V2.SummaryDetail
            {
                PrintSequence = param.PrintSequence,
                PrintCode = param.PrintCode,
                Description = param.Description,
                Value = param.Value
            };
        }

        /// <summary>
        /// Passes the contract fields positionally, in the order PrintSequence, PrintCode,
        /// Description, Value, which must match the SummaryDetail constructor.
        /// </summary>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail ToIntegration(Dorveren.Configurator.ServiceContract.V2.SummaryDetail param)
        {
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.SummaryDetail(param.PrintSequence, param.PrintCode, param.Description, param.Value);
        }

        /// <summary>
        /// The kind of detail goes through the private DetailType mapper, and the data type goes
        /// through ToIntegration(DataType). Both throw on values they do not know. SimpleValue is
        /// passed on as text, with no parsing against the data type.
        /// </summary>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.Detail ToIntegration(Dorveren.Configurator.ServiceContract.V2.Detail param)
        {
            return new LORVATRA.BelmeLix.Configurator.Integration.Data.Detail(param.PrintSequence, param.DetailSequence, param.PrintCode, param.Description, ToIntegration(param.Type), 
                                                                           ToIntegration(param.DataType), param.SimpleValue);
        }

        /// <summary>
        /// Maps member by member, so the numeric values of the two enums do not have to match. Any
        /// value other than the four named kinds throws, with "type" as the parameter name.
        /// </summary>
        private static LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType ToIntegration(Dorveren.Configurator.ServiceContract.V2.DetailType type)
        {
            switch (type)
            {
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Summary:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType.Summary;
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Pricing:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType.Pricing;
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Order:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType.Order;
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Proofing:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType.Proofing;
                default:
                    throw new ArgumentOutOfRangeException("type");

            }
        }
        #endregion

        #region ComponentAttribute

        /// <summary>
        /// Copies four fields and maps the data type through ToContract(DataType). A null attribute
        /// throws a NullReferenceException.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.PredefinedComponentAttribute ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.PredefinedComponentAttribute attribute)
        {
            return new Dorveren.Configurator.ServiceContract.V2.PredefinedComponentAttribute()
            {
                DataType = ToContract(attribute.DataType),
                Description = attribute.Description,
                Name = attribute.Name,
                PersistToOutput = attribute.PersistToOutput
            };
        }

        #endregion

        #region DataType

        /// <summary>
        /// Maps member by member, unlike ConfigurationMode, so the numbering of the two enums can
        /// differ. Any value outside the eight named types throws an ArgumentOutOfRangeException.
        /// </summary>
        public Dorveren.Configurator.ServiceContract.V2.DataType ToContract(LORVATRA.BelmeLix.Configurator.Integration.Data.DataType type)
        {
            switch (type)
            {
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Boolean:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.Boolean;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.String:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.String;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Number:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.Number;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.DateTime:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.DateTime;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.BooleanArray:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.BooleanArray;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.StringArray:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.StringArray;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.NumberArray:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.NumberArray;
                case LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Collection:
                    return Dorveren.Configurator.ServiceContract.V2.DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// This is the exact inverse of ToContract(DataType), with the same eight cases and the
        /// same exception for any other value.
        /// </summary>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.DataType ToIntegration(Dorveren.Configurator.ServiceContract.V2.DataType type)
        {
            switch (type)
            {
                case Dorveren.Configurator.ServiceContract.V2.DataType.Boolean:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Boolean;
                case Dorveren.Configurator.ServiceContract.V2.DataType.String:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.String;
                case Dorveren.Configurator.ServiceContract.V2.DataType.Number:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Number;
                case Dorveren.Configurator.ServiceContract.V2.DataType.DateTime:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.DateTime;
                case Dorveren.Configurator.ServiceContract.V2.DataType.BooleanArray:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.BooleanArray;
                case Dorveren.Configurator.ServiceContract.V2.DataType.StringArray:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.StringArray;
                case Dorveren.Configurator.ServiceContract.V2.DataType.NumberArray:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.NumberArray;
                case Dorveren.Configurator.ServiceContract.V2.DataType.Collection:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Maps member by member, but an unknown value throws an ArgumentException rather than the
        /// ArgumentOutOfRangeException used by the other enum conversions. Because an undefined
        /// enum value prints as its number, the status 99 gives the message "Unknown queue status:
        /// 99".
        /// </summary>
        public LORVATRA.BelmeLix.Configurator.Integration.Data.QueueStatus ToIntegration(Dorveren.Configurator.ServiceContract.V2.QueueStatus status)
        {
            switch (status)
            {
                case Dorveren.Configurator.ServiceContract.V2.QueueStatus.Completed:
                    return Data.QueueStatus.Completed;
                case Dorveren.Configurator.ServiceContract.V2.QueueStatus.Error:
                    return Data.QueueStatus.Error;
                case Dorveren.Configurator.ServiceContract.V2.QueueStatus.NotFound:
                    return Data.QueueStatus.NotFound;
                case Dorveren.Configurator.ServiceContract.V2.QueueStatus.OnHold:
                    return Data.QueueStatus.OnHold;
                case Dorveren.Configurator.ServiceContract.V2.QueueStatus.Pending:
                    return Data.QueueStatus.Pending;
                case Dorveren.Configurator.ServiceContract.V2.QueueStatus.Processing:
                    return Data.QueueStatus.Processing;
                default:
                    throw new ArgumentException("Unknown queue status: " + status);
            }
        }

        #endregion
    }
}
