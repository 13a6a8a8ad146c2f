/*
 * Converts a ConfigurationDto from the service contract into the integration-side Configuration
 * object graph. ToIntegration copies the scalar fields and then calls four private mappers. They
 * fill, in turn, the page, screen and option tree; the components with their details and
 * attributes; the BOM components with operations, work instructions and manufacturing details; and
 * the integration outputs. Every child collection is projected with LINQ Select and materialized
 * with ToList. Every typed value passes through ConvertDataType or ConvertDetailType, which
 * translate contract enums into integration enums and throw for any member they do not list.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LORVATRA.Configurator.ServiceContract;
    using LORVATRA.Configurator.ServiceContract.OutputData;
    using LORVATRA.BelmeLix.Configurator.Integration.Data;
    using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
    using ServiceContract = LORVATRA.Configurator.ServiceContract;
    using Attribute   = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Attribute;
    using DataType    = LORVATRA.BelmeLix.Configurator.Integration.Data.DataType;
    using DetailType  = LORVATRA.BelmeLix.Configurator.Integration.Data.DetailType;
    using Detail      = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Detail;

    /// <summary>
    /// Maps data returned from Integration.Legacy.Service or Integration.Service to integration DTO's.
    /// </summary>
    public static class ConfigurationDtoMapper
    {
        #region Public methods.

        /// <summary>
        /// Builds the result in one pass. Every input collection must be non-null, because each
        /// mapper calls Select on it, and Select throws ArgumentNullException for a null source. If
        /// any step throws, the half-filled Configuration is never returned, since it only leaves
        /// this method at the end.
        /// </summary>
        public static Configuration ToIntegration(ConfigurationDto configurationDto)
        {
            // Only scalar fields and the XML strings are set here, and the collection properties
            // are left to the mappers below. Each mapper assigns a different property and none
            // reads what another wrote, so their order does not change the result.
            var configuration = new Configuration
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
                OutputParametersXml = configurationDto.OutputParametersXml
            };

            // UI DATA
            MapUiData(configuration, configurationDto);
            
            // Component DATA
            MapComponents(configuration, configurationDto);

            // MFG DATA
            MapMfgData(configuration, configurationDto);

            // Integration Data
            MapIntegrationOutputs(configuration, configurationDto);

            return configuration;
        }


        #endregion

        #region Private methods

        private static void MapIntegrationOutputs(Configuration configuration, ConfigurationDto configurationDto)
        {
            // Each output's attribute tree is built by MapIntegrationOutputData. ToList forces the
            // whole tree, and any ArgumentOutOfRangeException for an unknown data type, to happen
            // here rather than when the caller first enumerates the list.
            configuration.IntegrationOutputs = configurationDto.IntegrationOutputs.Select(x => new IntegrationOutput()
            {
                Id = x.Id,
                TemplateName = x.TemplateName,
                IntegrationOutputId = x.IntegrationOutputId,
                Attributes = MapIntegrationOutputData(x.Attributes)
            }).ToList();
        }
        /// <summary>
        /// Recurses on each attribute's own Attributes, so the nesting of the result mirrors the
        /// DTO tree. Recursion ends at attributes whose Attributes collection is empty. For
        /// example, an attribute with two children that have no children yields one
        /// IntegrationOutputAttribute whose Attributes list holds two entries with empty lists.
        /// </summary>
        private static IList<IntegrationOutputAttribute> MapIntegrationOutputData(IEnumerable<IntegrationOutputAttributeDto> attributeDtos)
        {
            return attributeDtos.Select(x => new IntegrationOutputAttribute()
            {
                Name = x.Name,
                Value = new AttributeValue(ConvertDataType(x.DataType), x.Value),
                Attributes = MapIntegrationOutputData(x.Attributes)
            }).ToList();
        }
        /// <summary>
        /// ORDER DATA : Operation / Work Instruction / Consumed By
        /// </summary>
        private static void MapMfgData(Configuration configuration, ConfigurationDto configurationDto)
        {
            // BOM components become one flat list with ParentId copied as given, so any hierarchy
            // is expressed by ids rather than nesting. Each component carries its own converted
            // attributes, operations and manufacturing details.
            configuration.BomComponents = configurationDto.BomComponents.Select(x => new BomComponent()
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
        /// Follows the same pattern as the other manufacturing mappers: ids and CommentNo are
        /// copied, and attributes go through MapMfgAttributes.
        /// </summary>
        private static IList<MfgDetail> MapMfgDetails(IEnumerable<MfgDetailDto> mfgDetails)
        {
            return mfgDetails.Select(x => new MfgDetail()
            {
                Id = x.Id,
                BomComponentId = x.BomComponentId,
                CommentNo = x.CommentNo,
                Attributes = MapMfgAttributes(x.Attributes)
            })
            .ToList();
        }

        /// <summary>
        /// Operations nest one level deeper. Each operation's work instructions are mapped, and
        /// both the operation and its instructions get their attributes through MapMfgAttributes.
        /// </summary>
        private static IList<Operation> MapOperations(
            IEnumerable<OperationDto> operations)
        {
            return operations.Select(x => new Operation()
            {
                Id = x.Id,
                BomComponenetId = x.BomComponenetId,
                OperationNo = x.OperationNo,
                Attributes = MapMfgAttributes(x.Attributes),
                WorkInstructions = MapMfgWorkInstructions(x.WorkInstructions)
            })
            .ToList();
        }
        private static IList<WorkInstruction> MapMfgWorkInstructions(
            IEnumerable<WorkInstructionDto> workInstructions)
        {
            return workInstructions.Select(x => new WorkInstruction()
            {
                Id = x.Id,
                OperationId = x.OperationId,
                InstructionNo = x.InstructionNo,

                Attributes = MapMfgAttributes(x.Attributes),
            })
            .ToList();
        }
        /// <summary>
        /// Shared by BOM components, operations, work instructions and manufacturing details.
        /// Unlike MapIntegrationOutputData it does not recurse, so parent links exist only through
        /// ParentId. The raw Value is paired with the converted DataType in a new AttributeValue.
        /// </summary>
        private static IList<Attribute> MapMfgAttributes(IEnumerable<AttributeDto> attributes)
        {
            return attributes.Select(x => new Attribute()
            {
                Id = x.Id,
                ParentId = x.ParentId,
                Name = x.Name,
                Value = new AttributeValue(ConvertDataType(x.DataType), x.Value)
            })
            .ToList();
        }
        /// <summary>
        /// Components stay a flat list linked by ParentId. ComponentSequence is copied unchanged,
        /// so the output keeps the DTO order and is not sorted by sequence.
        /// </summary>
        private static void MapComponents(Configuration configuration, ConfigurationDto configurationDto)
        {
            configuration.Components =
                configurationDto.Components.Select(x => new Component()
                {
                    Id = x.Id,
                    ParentId = x.ParentId,
                    ComponentName = x.ComponentName,
                    RulesetName = x.RulesetName,
                    Namespace = x.Namespace,
                    ComponentSequence = x.ComponentSequence,
                    Details = MapDetails(x),
                    ComponentAttributes = MapComponentAttributes(x)
                })
                .ToList();
        }

        /// <summary>
        /// Each attribute gets its DataType converted and wrapped with its Value in an
        /// AttributeValue. Classifications is the one member passed through without any conversion.
        /// </summary>
        private static IList<ComponentAttribute> MapComponentAttributes(ComponentDto componentDto)
        {
            return componentDto.ComponentAttributes.Select(x => new ComponentAttribute()
            {
                Id = x.Id,
                ComponentId = x.ComponentId,
                ParentId = x.ParentId,
                Name = x.Name,
                Value = new AttributeValue(ConvertDataType(x.DataType), x.Value),
                Classifications = x.Classifications
            })
                .ToList();
        }

        /// <summary>
        /// The DTO's DetailValue becomes the AttributeValue's value. Type goes through
        /// ConvertDetailType, so a single detail of an unlisted type aborts the whole ToIntegration
        /// call.
        /// </summary>
        private static IList<Detail> MapDetails(ComponentDto componentDto)
        {
            return componentDto.Details.Select(x => new Detail()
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
                Visible = x.Visible
            })
                .ToList();
        }
        /// <summary>
        /// UI data nests as pages, then screens, then screen options, with each level built by the
        /// mapper below it.
        /// </summary>
        private static void MapUiData(Configuration configuration, ConfigurationDto configurationDto)
        {
            configuration.Pages = configurationDto.Pages.Select(pageDto => new Page()
            {
                Id = pageDto.Id,
                Number = pageDto.Number,
                Caption = pageDto.Caption,
                Screens = MapScreenData(pageDto)
            })
                .ToList();
        }

        private static IList<Screen> MapScreenData(PageDto pageDto)
        {
            return pageDto.Screens.Select(x => new Screen()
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
        /// Screen options receive only a converted DataType, not an AttributeValue. No value is
        /// copied here beyond ValueDescription, and the option refers to an attribute by
        /// ComponentAttributeId.
        /// </summary>
        private static IList<ScreenOption> MapScreenOptionData(ScreenDto screenDto)
        {
            return screenDto.ScreenOptions.Select(x => new ScreenOption()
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
        /// Maps the four listed DetailType members by name. Any other value throws
        /// ArgumentOutOfRangeException, which ends the mapping with no partial result.
        /// </summary>
        private static DetailType ConvertDetailType(ServiceContract.DetailType dto)
        {
            switch (dto)
            {
                case ServiceContract.DetailType.Summary:
                    return DetailType.Summary;
                case ServiceContract.DetailType.Pricing:
                    return DetailType.Pricing;
                case ServiceContract.DetailType.Order:
                    return DetailType.Order;
                case ServiceContract.DetailType.Proofing:
                    return DetailType.Proofing;
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }

        /// <summary>
        /// Translates eight DataType members one to one; for example, the contract Number becomes
        /// the integration Number. Any value outside these cases throws
        /// ArgumentOutOfRangeException, which stops the entire ToIntegration call.
        /// </summary>
        private static DataType ConvertDataType(ServiceContract.DataType contractDataType)
        {
            switch (contractDataType)
            {
                case ServiceContract.DataType.String:
                    return DataType.String;
                case ServiceContract.DataType.Number:
                    return DataType.Number;
                case ServiceContract.DataType.Boolean:
                    return DataType.Boolean;
                case ServiceContract.DataType.DateTime:
                    return DataType.DateTime;
                case ServiceContract.DataType.StringArray:
                    return DataType.StringArray;
                case ServiceContract.DataType.NumberArray:
                    return DataType.NumberArray;
                case ServiceContract.DataType.BooleanArray:
                    return DataType.BooleanArray;
                case ServiceContract.DataType.Collection:
                    return DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }
        #endregion
    }
}
