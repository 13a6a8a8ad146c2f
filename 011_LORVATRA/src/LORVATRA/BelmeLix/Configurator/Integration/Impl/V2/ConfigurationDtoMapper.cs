/*
 * Converts a V2 service-contract configuration DTO graph into the integration data model by
 * building new objects field by field. The configuration overload copies the scalar and XML fields
 * first. It then fills pages, components, BOM components and integration outputs, each through a
 * private helper that calls one of the public list overloads. Nested collections go through Select
 * followed by ToList, so every result is an eager list in source order, and a null collection at
 * any level throws. Typed values are wrapped in AttributeValue after the contract DataType is
 * translated. Enum translation throws ArgumentOutOfRangeException for any contract value that has
 * no case.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using DataType = LORVATRA.BelmeLix.Configurator.Integration.Data.DataType;
using Detail = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Detail;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    /// <summary>
    /// Stateless mapper: every member is static and builds new integration objects without changing
    /// the DTOs it reads.
    /// </summary>
    public static class ConfigurationDtoMapper
    {
        /// <summary>
        /// A null DTO throws NullReferenceException on the first property read, before any section
        /// is mapped; the XML parameter strings are copied as they are and not parsed here.
        /// </summary>
        public static Configuration ToIntegration(Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto configurationDto)
        {
            var value = new Configuration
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
            // Each section mapper assigns a different property, so their order does not change the
            // result; any of them throws ArgumentNullException from Select if its source
            // collection is null, leaving the configuration unreturned.
            MapUiData(value, configurationDto);
            MapComponents(value, configurationDto);
            MapMfgData(value, configurationDto);

            MapIntegrationOutputs(value, configurationDto);
            return value;
        }

        /// <summary>
        /// Maps BOM components one to one in input order, copying the whole subtree eagerly:
        /// attributes, operations (with their work instructions) and manufacturing details.
        /// ParentId is copied as a plain id, so the hierarchy stays flat and is not rebuilt into
        /// nested objects.
        /// </summary>
        public static IList<BomComponent> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.BomComponentDto> bomComponentDtos)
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
        /// Each page keeps its number and caption, and its screens are built through MapScreenData,
        /// which in turn maps each screen's options, giving a three-level page, screen and option
        /// tree.
        /// </summary>
        public static IList<Page> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.PageDto> pageDtos)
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
        /// Components are mapped flat like BOM components, with ParentId kept as an id; details and
        /// attributes are read from the whole DTO by helpers, and a detail with an unknown Type
        /// makes the whole call throw.
        /// </summary>
        public static IList<Component> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.ComponentDto> componentDtos)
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
                                                     ComponentAttributes = MapComponentAttributes(x),
                                                 }).ToList();
        }

        /// <summary>
        /// Unlike the other list mappers, each output's attributes are mapped recursively, so
        /// arbitrarily deep attribute trees are preserved.
        /// </summary>
        public static IList<IntegrationOutput> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V2.OutputData.IntegrationOutputDto> integrationOutputDtos)
        {
            return integrationOutputDtos.Select(x =>
                                                    {
                                                        return new IntegrationOutput
                                                                   {
                                                                       Id = x.Id,
                                                                       TemplateName = x.TemplateName,
                                                                       IntegrationOutputId = x.IntegrationOutputId,
                                                                       Attributes = MapIntegrationOutputData(x.Attributes)
                                                                   };
                                                    }).ToList();
        }

        /// <summary>
        /// Replaces any IntegrationOutputs already set on the target; the other three section
        /// helpers follow the same pattern for their property.
        /// </summary>
        private static void MapIntegrationOutputs(Configuration configuration, Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto configurationDto)
        {
            configuration.IntegrationOutputs = ToIntegration(configurationDto.IntegrationOutputs);
        }

        /// <summary>
        /// Recurses on each attribute's own Attributes collection, so the output tree has the same
        /// shape as the DTO tree. Recursion ends only at an empty child collection, and a null one
        /// throws. Example: one attribute with two leaf children yields one
        /// IntegrationOutputAttribute whose Attributes list holds two entries, each with an empty
        /// list.
        /// </summary>
        private static IList<IntegrationOutputAttribute> MapIntegrationOutputData(IEnumerable<Dorveren.Configurator.ServiceContract.V2.OutputData.IntegrationOutputAttributeDto> attributeDtos)
        {
            return attributeDtos.Select(x => new IntegrationOutputAttribute
                                                 {
                                                     Name = x.Name,
                                                     Value = new AttributeValue(ConvertDataType(x.DataType), x.Value),
                                                     Attributes = MapIntegrationOutputData(x.Attributes)
                                                 }
                                ).ToList();
        }

        private static void MapMfgData(Configuration configuration, Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto configurationDto)
        {
            configuration.BomComponents = ToIntegration(configurationDto.BomComponents);
        }

        /// <summary>
        /// Each detail keeps its BomComponentId link as a plain id, and its attributes are
        /// converted through the same flat attribute mapper used by BOM components.
        /// </summary>
        private static IList<MfgDetail> MapMfgDetails(IEnumerable<Dorveren.Configurator.ServiceContract.V2.OutputData.MfgDetailDto> mfgDetails)
        {
            return mfgDetails.Select(x => new MfgDetail
                                              {
                                                  Id = x.Id,
                                                  BomComponentId = x.BomComponentId,
                                                  CommentNo = x.CommentNo,
                                                  Attributes = MapMfgAttributes(x.Attributes)
                                              }
                                    ).ToList();
        }

        /// <summary>
        /// Operations carry their BomComponenetId link as a plain id, alongside their own
        /// attributes and nested work instructions.
        /// </summary>
        private static IList<Operation> MapOperations(IEnumerable<Dorveren.Configurator.ServiceContract.V2.OutputData.OperationDto> operations)
        {
            return operations.Select(x => new Operation
                                              {
                                                  Id = x.Id,
                                                  BomComponenetId = x.BomComponenetId,
                                                  OperationNo = x.OperationNo,
                                                  Attributes = MapMfgAttributes(x.Attributes),
                                                  WorkInstructions = MapMfgWorkInstructions(x.WorkInstructions)
                                              }
                                    ).ToList();
        }

        /// <summary>
        /// Work instructions are the deepest manufacturing level mapped here; they hold only
        /// attributes and no further child collections.
        /// </summary>
        private static IList<WorkInstruction> MapMfgWorkInstructions(IEnumerable<Dorveren.Configurator.ServiceContract.V2.OutputData.WorkInstructionDto> workInstructions)
        {
            return workInstructions.Select(x => new WorkInstruction
                                                    {
                                                        Id = x.Id,
                                                        OperationId = x.OperationId,
                                                        InstructionNo = x.InstructionNo,
                                                        Attributes = MapMfgAttributes(x.Attributes)
                                                    }
                                          ).ToList();
        }

        /// <summary>
        /// Shared by BOM components, manufacturing details, operations and work instructions.
        /// Unlike MapIntegrationOutputData it does not recurse: ParentId is copied as an id and any
        /// hierarchy must be rebuilt by the consumer.
        /// </summary>
        private static IList<Integration.Data.Outputs.Attribute> MapMfgAttributes(IEnumerable<Dorveren.Configurator.ServiceContract.V2.OutputData.AttributeDto> attributes)
        {
            return attributes.Select(x => new Integration.Data.Outputs.Attribute
            {
                Id = x.Id,
                ParentId = x.ParentId,
                Name = x.Name,
                Value = new AttributeValue(ConvertDataType(x.DataType), x.Value)
            }
            ).ToList();
        }

        private static void MapComponents(Configuration configuration, Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto configurationDto)
        {
            configuration.Components = ToIntegration(configurationDto.Components);
        }

        /// <summary>
        /// Maps the DTO's ComponentAttributes, converting only the data type; Classifications is
        /// assigned without conversion.
        /// </summary>
        private static IList<ComponentAttribute> MapComponentAttributes(Dorveren.Configurator.ServiceContract.V2.OutputData.ComponentDto componentDto)
        {
            return componentDto.ComponentAttributes.Select(x => new ComponentAttribute
                                                                     {
                                                                         Id = x.Id,
                                                                         ComponentId = x.ComponentId,
                                                                         ParentId = x.ParentId,
                                                                         Name = x.Name,
                                                                         Value = new AttributeValue(ConvertDataType(x.DataType), x.Value),
                                                                         Classifications = x.Classifications
                                                                     }
                                               ).ToList();
        }

        /// <summary>
        /// Details are the one place that needs both enum conversions, ConvertDetailType for Type
        /// and ConvertDataType for the value; the DTO's DetailValue becomes the value inside
        /// AttributeValue.
        /// </summary>
        private static IList<Detail> MapDetails(Dorveren.Configurator.ServiceContract.V2.OutputData.ComponentDto componentDto)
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
                                                        }
                                    ).ToList();
        }

        private static void MapUiData(Configuration configuration, Dorveren.Configurator.ServiceContract.V2.OutputData.ConfigurationDto configurationDto)
        {
            configuration.Pages = ToIntegration(configurationDto.Pages);
        }

        /// <summary>
        /// Screens keep their visibility and display flags and their Sequence as given; no sorting
        /// or filtering is done.
        /// </summary>
        private static IList<Screen> MapScreenData(Dorveren.Configurator.ServiceContract.V2.OutputData.PageDto pageDto)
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
                                                   }
                                         ).ToList();
        }

        /// <summary>
        /// An option stores only the translated DataType, not an AttributeValue, and its
        /// ValueDescription is copied as given.
        /// </summary>
        private static IList<ScreenOption> MapScreenOptionData(Dorveren.Configurator.ServiceContract.V2.OutputData.ScreenDto screenDto)
        {
            return screenDto.ScreenOptions.Select(x => new ScreenOption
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
                                                           }
                                         ).ToList();
        }

        /// <summary>
        /// Maps the four detail kinds by matching name. Any other value, such as an integer cast to
        /// the enum that has no named member, reaches the default case and throws.
        /// </summary>
        private static DetailType ConvertDetailType(Dorveren.Configurator.ServiceContract.V2.DetailType dto)
        {
            switch (dto)
            {
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Summary:
                    {
                        return DetailType.Summary;
                    }
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Pricing:
                    {
                        return DetailType.Pricing;
                    }
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Order:
                    {
                        return DetailType.Order;
                    }
                case Dorveren.Configurator.ServiceContract.V2.DetailType.Proofing:
                    {
                        return DetailType.Proofing;
                    }
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }

        /// <summary>
        /// Translates each of the eight contract data types to the integration member of the same
        /// name; any value with no case throws instead of falling back to a default type.
        /// </summary>
        private static DataType ConvertDataType(Dorveren.Configurator.ServiceContract.V2.DataType contractDataType)
        {
            switch (contractDataType)
            {
                case Dorveren.Configurator.ServiceContract.V2.DataType.String:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.String;
                case Dorveren.Configurator.ServiceContract.V2.DataType.Number:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Number;
                case Dorveren.Configurator.ServiceContract.V2.DataType.Boolean:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Boolean;
                case Dorveren.Configurator.ServiceContract.V2.DataType.DateTime:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.DateTime;
                case Dorveren.Configurator.ServiceContract.V2.DataType.StringArray:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.StringArray;
                case Dorveren.Configurator.ServiceContract.V2.DataType.NumberArray:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.NumberArray;
                case Dorveren.Configurator.ServiceContract.V2.DataType.BooleanArray:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.BooleanArray;
                case Dorveren.Configurator.ServiceContract.V2.DataType.Collection:
                    return LORVATRA.BelmeLix.Configurator.Integration.Data.DataType.Collection;
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }
    }
}
