/*
 * Converts a V3 service-contract configuration result into the integration data model by building
 * a parallel tree of integration objects from the DTO tree. The public ToIntegration overloads are
 * the entry points. The configuration overload copies scalar and XML fields, then fills pages,
 * components, BOM components and integration outputs through private Map helpers that call the
 * list overloads. Every list is built with Select followed by ToList, so the whole tree exists
 * before the call returns, and any conversion error is thrown during that call rather than on
 * later enumeration. Typed values pass through ConvertDataType and detail kinds through
 * ConvertDetailType; both translate contract enums case by case and throw
 * ArgumentOutOfRangeException for anything not listed.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dorveren.Configurator.ServiceContract.V3;
    using LORVATRA.BelmeLix.Configurator.Integration.Data;
    using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
    using BomComponentDto = Dorveren.Configurator.ServiceContract.V3.OutputData.BomComponentDto;
    using ComponentDto = Dorveren.Configurator.ServiceContract.V3.OutputData.ComponentDto;
    using ConfigurationDto = Dorveren.Configurator.ServiceContract.V3.OutputData.ConfigurationDto;
    using DetailDto = Dorveren.Configurator.ServiceContract.V3.OutputData.DetailDto;
    using IntegrationOutputDto = Dorveren.Configurator.ServiceContract.V3.OutputData.IntegrationOutputDto;
    using IntegrationOutputAttributeDto = Dorveren.Configurator.ServiceContract.V3.OutputData.IntegrationOutputAttributeDto;
    using MfgDetailDto = Dorveren.Configurator.ServiceContract.V3.OutputData.MfgDetailDto;
    using OperationDto = Dorveren.Configurator.ServiceContract.V3.OutputData.OperationDto;
    using WorkInstructionDto = Dorveren.Configurator.ServiceContract.V3.OutputData.WorkInstructionDto;
    using PageDto = Dorveren.Configurator.ServiceContract.V3.OutputData.PageDto;
    using ScreenDto = Dorveren.Configurator.ServiceContract.V3.OutputData.ScreenDto;
    using ScreenOptionDto = Dorveren.Configurator.ServiceContract.V3.OutputData.ScreenOptionDto;
    using Attribute = Data.Outputs.Attribute;
    using AttributeDto = Dorveren.Configurator.ServiceContract.V3.OutputData.AttributeDto;
    using ComponentAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.ComponentAttribute;
    using ComponentAttributeDto = Dorveren.Configurator.ServiceContract.V3.OutputData.ComponentAttributeDto;
    using DataType = Data.DataType;
    using Detail = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Detail;
    using DetailType = Data.DetailType;
    using IntegrationOutput = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.IntegrationOutput;
    using IntegrationOutputAttribute = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.IntegrationOutputAttribute;

    /// <summary>
    /// Has no fields; each method reads only its arguments and returns newly built integration
    /// objects.
    /// </summary>
    public static class ConfigurationDtoMapper
    {
        /// <summary>
        /// Enumerable.Select throws ArgumentNullException on a null source, so a null Pages,
        /// Components, BomComponents or IntegrationOutputs collection on the DTO fails the whole
        /// mapping; sections with no data must arrive as empty collections.
        /// </summary>
        public static Configuration ToIntegration(ConfigurationDto configurationDto)
        {
            // Only these scalar and XML string fields are set here; the nested collections stay
            // unset until the four steps below assign them.
            var output = new Configuration
            {
                Id = configurationDto.Id,
                HeaderId = configurationDto.HeaderId,
                ConfigurationId = configurationDto.ConfigurationId,
                ResourceLinkRoot = configurationDto.ResourceLinkRoot,
                ResourcePathRoot = configurationDto.ResourcePathRoot,
                Partial = configurationDto.Partial,
                ApplicationServerId = configurationDto.ApplicationServerId,
                InputParametersXml = configurationDto.InputParametersXml,
                InProgressInputParametersXml = configurationDto.InProgressInputParametersXml,
                InProgressOutputParametersXml = configurationDto.InProgressOutputParametersXml,
                OutputParametersXml = configurationDto.OutputParametersXml,
            };

            // As shown, each of the four steps reads only the DTO and assigns a different property
            // of output, so their relative order does not change the result.
            MapUiData(output, configurationDto);
            MapComponents(output, configurationDto);
            MapMfgData(output, configurationDto);
            MapIntegrationOutputs(output, configurationDto);
            return output;
        }

        /// <summary>
        /// Produces a flat list in input order; ParentId is copied as a value and not resolved, so
        /// any hierarchy stays expressed through ids. Example: one BomComponentDto holding one
        /// operation with two work instructions becomes one BomComponent whose Operations has one
        /// entry, and that entry's WorkInstructions has two, each with its own attribute list from
        /// MapMfgAttributes.
        /// </summary>
        public static IList<BomComponent> ToIntegration(IList<BomComponentDto> bomComponentDtos)
        {
            return bomComponentDtos.Select(x => new BomComponent
                {
                    Id = x.Id,
                    ParentId = x.ParentId,
                    ComponentName = x.ComponentName,
                    ConsumedOperationId = x.ConsumedOperationId,
                    ConsumedOperationNo = x.ConsumedOperationNo,
                    IsComponent = x.IsComponent,
                    Attributes = MapMfgAttributes(x.Attributes),
                    Operations = MapOperations(x.Operations),
                    MfgDetails = MapMfgDetails(x.MfgDetails)
                }).ToList();
        }

        /// <summary>
        /// Three levels are mapped here: each page maps its screens through MapScreenData, and each
        /// screen maps its options through MapScreenOptionData, all inside the enclosing Select.
        /// </summary>
        public static IList<Page> ToIntegration(IList<PageDto> pageDtos)
        {
            return pageDtos.Select(pageDto => new Page
            {
                Id = pageDto.Id,
                Number = pageDto.Number,
                Caption = pageDto.Caption,
                Screens = MapScreenData(pageDto)
            }).ToList();
        }

        /// <summary>
        /// Like BOM components, components stay flat, with ParentId and ComponentSequence copied
        /// unchanged; details and component attributes are both read from the same ComponentDto
        /// passed to the helpers.
        /// </summary>
        public static IList<Component> ToIntegration(IList<ComponentDto> componentDtos)
        {
            return componentDtos.Select(x => new Component
                {
                    Id = x.Id,
                    ParentId = x.ParentId,
                    ComponentName = x.ComponentName,
                    RulesetName = x.RulesetName,
                    Namespace = x.Namespace,
                    ComponentSequence = x.ComponentSequence,
                    Details = MapDetails(x),
                    ComponentAttributes = MapComponentAttributes(x)
                }).ToList();
        }

        /// <summary>
        /// Also called from MapIntegrationOutputs; each output's attribute tree is converted by the
        /// recursive MapIntegrationOutputData.
        /// </summary>
        public static IList<IntegrationOutput> ToIntegration(IList<IntegrationOutputDto> integrationOutputDtos)
        {
            return integrationOutputDtos.Select(x => new IntegrationOutput
            {
                Id = x.Id,
                TemplateName = x.TemplateName,
                IntegrationOutputId = x.IntegrationOutputId,
                Attributes = MapIntegrationOutputData(x.Attributes)
            }).ToList();
        }

        /// <summary>
        /// Assigns only IntegrationOutputs; the list comes from the public overload, so standalone
        /// calls and configuration mapping give the same result.
        /// </summary>
        private static void MapIntegrationOutputs(Configuration configuration, ConfigurationDto configurationDto)
        {
            configuration.IntegrationOutputs = ToIntegration(configurationDto.IntegrationOutputs);
        }

        /// <summary>
        /// Recursive: each attribute's nested Attributes is mapped by calling this method again, so
        /// the output has the same shape and depth as the input. Recursion stops at nodes whose
        /// Attributes is empty; a null collection at any depth throws. Example: A with children B
        /// and C, where C has child D, yields A holding B and C, with D under C.
        /// </summary>
        private static IList<IntegrationOutputAttribute> MapIntegrationOutputData(IEnumerable<IntegrationOutputAttributeDto> attributeDtos)
        {
            return attributeDtos.Select(x =>
                new IntegrationOutputAttribute
                {
                    Name = x.Name,
                    Value =  new AttributeValue(ConvertDataType(x.DataType), x.Value),
                    Attributes = MapIntegrationOutputData(x.Attributes)
                }).ToList();
        }

        /// <summary>
        /// Assigns only BomComponents, using the public BOM overload.
        /// </summary>
        private static void MapMfgData(Configuration configuration, ConfigurationDto configurationDto)
        {
            configuration.BomComponents = ToIntegration(configurationDto.BomComponents);
        }

        /// <summary>
        /// Manufacturing details keep BomComponentId and CommentNo as plain values; their
        /// attributes go through the same MapMfgAttributes used for BOM components, operations and
        /// work instructions.
        /// </summary>
        private static IList<MfgDetail> MapMfgDetails(IEnumerable<MfgDetailDto> mfgDetails)
        {
            return mfgDetails.Select(x => new MfgDetail
            {
                Id = x.Id,
                BomComponentId = x.BomComponentId,
                CommentNo = x.CommentNo,
                Attributes = MapMfgAttributes(x.Attributes)
            }).ToList();
        }

        /// <summary>
        /// Each operation gets two nested lists, attributes and work instructions, and each list is
        /// built by its own helper.
        /// </summary>
        private static IList<Data.Outputs.Operation> MapOperations(IEnumerable<OperationDto> operations)
        {
            return operations.Select(x => new Data.Outputs.Operation()
            {
                Id = x.Id,
                BomComponenetId = x.BomComponenetId,
                OperationNo = x.OperationNo,
                Attributes = MapMfgAttributes(x.Attributes),
                WorkInstructions = MapMfgWorkInstructions(x.WorkInstructions)
            }).ToList();
        }

        private static IList<WorkInstruction> MapMfgWorkInstructions(IEnumerable<WorkInstructionDto> workInstructions)
        {
            return workInstructions.Select(x => new WorkInstruction
            {
                Id = x.Id,
                OperationId = x.OperationId,
                InstructionNo = x.InstructionNo,
                Attributes = MapMfgAttributes(x.Attributes)
            }).ToList();
        }

        /// <summary>
        /// Shared flat attribute mapper. ParentId is copied but no children are followed. Each
        /// Value becomes an AttributeValue that pairs the converted data type with the raw contract
        /// value, so an unlisted data type on any manufacturing attribute aborts the whole BOM
        /// mapping.
        /// </summary>
        private static IList<Attribute> MapMfgAttributes(IEnumerable<AttributeDto> attributes)
        {
            return attributes.Select(x =>
                new Attribute
                    {
                        Id = x.Id,
                        ParentId = x.ParentId,
                        Name = x.Name,
                        Value = new AttributeValue(ConvertDataType(x.DataType), x.Value),
                    }).ToList();
        }

        /// <summary>
        /// Assigns only Components, using the public component overload.
        /// </summary>
        private static void MapComponents(Configuration configuration, ConfigurationDto configurationDto)
        {
            configuration.Components = ToIntegration(configurationDto.Components);
        }

        /// <summary>
        /// Builds the value the same way as MapMfgAttributes, and also copies ComponentId and
        /// Classifications, which get no conversion here.
        /// </summary>
        private static IList<ComponentAttribute> MapComponentAttributes(ComponentDto componentDto)
        {
            return componentDto.ComponentAttributes.Select(x =>
                    new ComponentAttribute
                    {
                        Id = x.Id,
                        ComponentId = x.ComponentId,
                        ParentId = x.ParentId,
                        Name = x.Name,
                        Value = new AttributeValue(ConvertDataType(x.DataType), x.Value),
                        Classifications = x.Classifications,
                    }).ToList();

        }

        /// <summary>
        /// The detail's value is built from DetailValue together with DataType. Type passes through
        /// ConvertDetailType, so a detail kind other than the four it lists throws and stops the
        /// mapping of the whole component list.
        /// </summary>
        private static IList<Detail> MapDetails(ComponentDto componentDto)
        {
            return componentDto.Details.Select(x =>
            new Detail
            {
                Id = x.Id,
                ComponentId = x.ComponentId,
                Type = ConvertDetailType(x.Type),
                DetailSequence = x.DetailSequence,
                PrintCode = x.PrintCode,
                PrintSequence = x.PrintSequence,
                Description = x.Description,
                Value = new AttributeValue(ConvertDataType(x.DataType), x.DetailValue),
                ReferenceVariable = x.ReferenceVariable,
                Visible = x.Visible,
            }).ToList();
        }

        /// <summary>
        /// Assigns only Pages, using the public page overload.
        /// </summary>
        private static void MapUiData(Configuration configuration, ConfigurationDto configurationDto)
        {
            configuration.Pages = ToIntegration(configurationDto.Pages);
        }

        /// <summary>
        /// Visibility and display flags are copied unchanged; only the options need a nested
        /// conversion.
        /// </summary>
        private static IList<Screen> MapScreenData(PageDto pageDto)
        {
            return pageDto.Screens.Select(x => new Screen
            {
                Id = x.Id,
                PageId = x.PageId,
                Title = x.Title,
                Description = x.Description,
                ShowDescription = x.ShowDescription,
                ShowLine = x.ShowLine,
                ShowTitle = x.ShowTitle,
                Visible = x.Visible,
                Sequence = x.Sequence,
                ScreenOptions = MapScreenOptionData(x)
            }).ToList();
        }

        /// <summary>
        /// Unlike attributes, an option keeps only its converted DataType and builds no
        /// AttributeValue. ComponentAttributeId ties it to a component attribute by id alone, with
        /// no lookup done here.
        /// </summary>
        private static IList<ScreenOption> MapScreenOptionData(ScreenDto screenDto)
        {
            return screenDto.ScreenOptions.Select(x =>
                new ScreenOption
                {
                    Id = x.Id,
                    ScreenId = x.ScreenId,
                    Visible = x.Visible,
                    Locked = x.Locked,
                    PrintCode = x.PrintCode,
                    DataType = ConvertDataType(x.DataType),
                    Caption = x.Caption,
                    ComponentAttributeId = x.ComponentAttributeId,
                    Sequence = x.Sequence,
                    ValueDescription = x.ValueDescription
                }).ToList();
        }

        /// <summary>
        /// Matches the contract enum to the integration enum by member name, and only four kinds
        /// are handled.
        /// </summary>
        private static DetailType ConvertDetailType(Dorveren.Configurator.ServiceContract.V3.DetailType dto)
        {
            switch (dto)
            {
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Summary:
                    return DetailType.Summary;
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Pricing:
                    return DetailType.Pricing;
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Order:
                    return DetailType.Order;
                case Dorveren.Configurator.ServiceContract.V3.DetailType.Proofing:
                    return DetailType.Proofing;
            }

            // Reached when no case matched, including undefined numeric values cast to the enum.
            // The exception propagates out of the enclosing ToList and then out of the public
            // ToIntegration call.
            throw new ArgumentOutOfRangeException("src");
        }

        /// <summary>
        /// Translates each of the thirteen listed contract data types to the integration member of
        /// the same name. For example, Number gives DataType.Number, and Unassigned is listed, so
        /// it maps instead of throwing.
        /// </summary>
        private static DataType ConvertDataType(Dorveren.Configurator.ServiceContract.V3.DataType contractDataType)
        {
            switch (contractDataType)
            {
                case Dorveren.Configurator.ServiceContract.V3.DataType.String:
                    return DataType.String;
                case Dorveren.Configurator.ServiceContract.V3.DataType.Number:
                    return DataType.Number;
                case Dorveren.Configurator.ServiceContract.V3.DataType.Boolean:
                    return DataType.Boolean;
                case Dorveren.Configurator.ServiceContract.V3.DataType.DateTime:
                    return DataType.DateTime;
                case Dorveren.Configurator.ServiceContract.V3.DataType.StringArray:
                    return DataType.StringArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.NumberArray:
                    return DataType.NumberArray;
                case Dorveren.Configurator.ServiceContract.V3.DataType.BooleanArray:
                    return DataType.BooleanArray;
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
            }

            // Any contract value outside the thirteen cases, or an undefined numeric value, ends
            // here. It surfaces from whichever mapper was building an AttributeValue or
            // ScreenOption.
            throw new ArgumentOutOfRangeException("src");
        }
    }
}
