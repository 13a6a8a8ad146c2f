/*
 * Converts a contractual output configuration into its COM counterpart by building a new object
 * graph rather than reusing the source objects. ToIntegration copies the scalar fields, then
 * passes the new object to three fillers that each set one collection: pages with screens and
 * screen options, components with details and attributes, and BOM components with operations, work
 * instructions, manufacturing details and attributes. Nullable long identifiers become strings
 * through one shared helper. Enum values are translated by switch statements that throw on unknown
 * members. Each nested sequence is read once and stored as an array.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs;
    using LORVATRA.BelmeLix.Configurator.Integration.Data;
    using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;

    using Configuration = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Configuration;

    /// <summary>
    /// Functions to transform com data transfer objects.
    /// </summary>
    public static class ConfigurationDtoComMapper
    {
        /// <summary>
        /// Transforms a contractual Data Transfer Object to a Com Dto.
        /// </summary>
        /// <param name="configurationDto">
        /// The Data Transfer Object.
        /// </param>
        /// <returns>
        /// The Com Data Transfer Object.
        /// </returns>
        public static COM.Outputs.Configuration ToIntegration(Configuration configurationDto)
        {
            // The scalar properties are copied one to one, and a null configurationDto fails here
            // with a NullReferenceException before any collection is read.
            var configuration = new COM.Outputs.Configuration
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
            // Each of the three calls assigns a different collection property on the same new
            // object. Every source collection they read must be non-null, because LINQ Select
            // throws ArgumentNullException on a null source.
            MapUiData(configuration, configurationDto);
            MapComponents(configuration, configurationDto);
            MapMfgData(configuration, configurationDto);
            return configuration;
        }

        private static void MapMfgData(COM.Outputs.Configuration configuration, Configuration configurationDto)
        {
            // Each BOM component is mapped together with its own attributes, operations and
            // manufacturing details, so the whole manufacturing tree is rebuilt depth first.
            // ToArray runs the projection at once, so the COM object holds fixed arrays rather
            // than deferred queries that would run again on every enumeration.
            configuration.BomComponents = configurationDto.BomComponents.Select(x =>
                    new COM.Outputs.BomComponent
                        {
                            Id = ConvertIdToString(x.Id),
                            ParentId = ConvertIdToString(x.ParentId),
                            ComponentName = x.ComponentName,
                            ConsumedOperationId = ConvertIdToString(x.ConsumedOperationId),
                            ConsumedOperationNo = x.ConsumedOperationNo,
                            IsComponent = x.IsComponent,
                            Attributes = MapMfgAttributes(x.Attributes),
                            Operations = MapOperations(x.Operations),
                            MfgDetails = MapMfgDetails(x.MfgDetails)
                        }).ToArray();
        }

        /// <summary>
        /// Returns null for a missing id instead of the empty string that
        /// Nullable&lt;long&gt;.ToString gives, so an absent reference stays distinguishable from a
        /// present one. A value of 42 becomes "42", and a null ParentId stays null.
        /// </summary>
        private static string ConvertIdToString(long? id)
        {
            return id == null ? null : id.ToString();
        }

        /// <summary>
        /// Called once per BOM component. Each detail keeps its own id and its BOM component id as
        /// strings, and its attributes go through the same attribute mapper as the other
        /// manufacturing levels.
        /// </summary>
        private static COM.Outputs.MfgDetail[] MapMfgDetails(IEnumerable<Data.Outputs.MfgDetail> mfgDetails)
        {
            return mfgDetails.Select(x => new COM.Outputs.MfgDetail
                {
                    Id = ConvertIdToString(x.Id),
                    BomComponentId = ConvertIdToString(x.BomComponentId),
                    CommentNo = x.CommentNo,
                    Attributes = MapMfgAttributes(x.Attributes)
                }).ToArray();
        }

        /// <summary>
        /// Operations map their work instructions in turn. This gives the nesting component, then
        /// operation, then work instruction, with each level carrying its own attribute array.
        /// </summary>
        private static COM.Outputs.Operation[] MapOperations(IEnumerable<Data.Outputs.Operation> operations)
        {
            return operations.Select(x => new COM.Outputs.Operation
                {
                    Id = ConvertIdToString(x.Id),
                    BomComponenetId = ConvertIdToString(x.BomComponenetId),
                    OperationNo = x.OperationNo,
                    Attributes = MapMfgAttributes(x.Attributes),
                    WorkInstructions = MapMfgWorkInstructions(x.WorkInstructions)
                }).ToArray();
        }

        private static COM.Outputs.WorkInstruction[] MapMfgWorkInstructions(IEnumerable<Data.Outputs.WorkInstruction> workInstructions)
        {
            // Each work instruction keeps its operation id as a string, so the link back to the
            // parent operation survives the conversion.
            return workInstructions.Select(x => new COM.Outputs.WorkInstruction
                {
                    Id = ConvertIdToString(x.Id),
                    OperationId = ConvertIdToString(x.OperationId),
                    InstructionNo = x.InstructionNo,
                    Attributes = MapMfgAttributes(x.Attributes),
                }).ToArray();
        }

        /// <summary>
        /// Shared by BOM components, operations, work instructions and manufacturing details. Every
        /// attribute value is wrapped in a new AttributeValue built from the source value.
        /// </summary>
        private static COM.Outputs.Attribute[] MapMfgAttributes(IEnumerable<Data.Outputs.Attribute> attributes)
        {
            return attributes.Select(x => new COM.Outputs.Attribute
                {
                    Id = ConvertIdToString(x.Id),
                    ParentId = ConvertIdToString(x.ParentId),
                    Name = x.Name,
                    Value = new COM.Outputs.AttributeValue(x.Value),
                }).ToArray();
        }

        /// <summary>
        /// Unlike the manufacturing mappers, the detail and attribute helpers here take the whole
        /// component and read its collections themselves.
        /// </summary>
        private static void MapComponents(COM.Outputs.Configuration configuration, Configuration configurationDto)
        {
            configuration.Components = configurationDto.Components.Select(x => new COM.Outputs.Component
            {
                Id = ConvertIdToString(x.Id),
                ParentId = ConvertIdToString(x.ParentId),
                ComponentName = x.ComponentName,
                RulesetName = x.RulesetName,
                Namespace = x.Namespace,
                ComponentSequence = x.ComponentSequence,
                Details = MapDetails(x),
                ComponentAttributes = MapComponentAttributes(x)
            }).ToArray();
        }

        private static COM.Outputs.ComponentAttribute[] MapComponentAttributes(Data.Outputs.Component componentDto)
        {
            // Classifications are copied into a new array, so adding or removing entries in the
            // source collection later does not change the COM attribute.
            return componentDto.ComponentAttributes.Select(x => new COM.Outputs.ComponentAttribute
            {
                Id = ConvertIdToString(x.Id),
                ComponentId = ConvertIdToString(x.ComponentId),
                ParentId = ConvertIdToString(x.ParentId),
                Name = x.Name,
                Value = new COM.Outputs.AttributeValue(x.Value),
                Classifications = x.Classifications.ToArray()
            }).ToArray();
        }

        private static COM.Outputs.Detail[] MapDetails(Data.Outputs.Component componentDto)
        {
            // Detail types go through ConvertDetailType. A single detail with an unlisted type
            // therefore throws out of ToIntegration and aborts the whole configuration mapping,
            // not just that component.
            return componentDto.Details.Select(x => new COM.Outputs.Detail
            {
                Id = ConvertIdToString(x.Id),
                ComponentId = ConvertIdToString(x.ComponentId),
                Type = ConvertDetailType(x.Type),
                DetailSequence = x.DetailSequence,
                PrintCode = x.PrintCode,
                PrintSequence = x.PrintSequence.ToString(),
                Description = x.Description,
                Value = new COM.Outputs.AttributeValue(x.Value),
                ReferenceVariable = x.ReferenceVariable,
                Visible = Convert.ToBoolean(x.Visible),
            }).ToArray();
        }

        private static void MapUiData(COM.Outputs.Configuration configuration, Configuration configurationDto)
        {
            // Pages carry their screens, and screens carry their options, so the UI tree is
            // rebuilt page by page in source order.
            configuration.Pages = configurationDto.Pages.Select(pageDto => new COM.Outputs.Page
            {
                Id = ConvertIdToString(pageDto.Id),
                Number = pageDto.Number,
                Caption = pageDto.Caption,
                Screens = MapScreenData(pageDto)
            }).ToArray();
        }
        
        private static COM.Outputs.Screen[] MapScreenData(Data.Outputs.Page pageDto)
        {
            // Screen flags and sequence are copied unchanged. Only the ids are converted, and
            // PageId stays as a string link back to the owning page.
            return pageDto.Screens.Select(x => new COM.Outputs.Screen
            {
                Id = ConvertIdToString(x.Id),
                PageId = ConvertIdToString(x.PageId),
                Title = x.Title,
                Description = x.Description,
                ShowDescription = x.ShowDescription,
                ShowLine = x.ShowLine,
                ShowTitle = x.ShowTitle,
                Visible = x.Visible,
                Sequence = x.Sequence,
                ScreenOptions = MapScreenOptionData(x)
            }).ToArray();
        }

        private static COM.Outputs.ScreenOption[] MapScreenOptionData(Data.Outputs.Screen screenDto)
        {
            // Each option's data type passes through ConvertDataType. An option whose type is not
            // string, number or boolean throws and stops the mapping.
            return screenDto.ScreenOptions.Select(x => new COM.Outputs.ScreenOption()
            {
                Id = ConvertIdToString(x.Id),
                ScreenId = ConvertIdToString(x.ScreenId),
                Visible = x.Visible,
                Locked = x.Locked,
                PrintCode = x.PrintCode,
                DataType = ConvertDataType(x.DataType)
            }).ToArray();
        }

        private static COM.DetailType ConvertDetailType(Data.DetailType dto)
        {
            // Only Summary, Pricing and Order have counterparts. Any other value, such as an
            // integer cast to the enum, reaches the default branch and throws
            // ArgumentOutOfRangeException.
            switch (dto)
            {
                case Data.DetailType.Summary:
                    return COM.DetailType.Summary;
                case Data.DetailType.Pricing:
                    return COM.DetailType.Pricing;
                case Data.DetailType.Order:
                    return COM.DetailType.Order;
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }

        private static COM.ConfigurationDataType ConvertDataType(DataType contractDataType)
        {
            // The three contract types map by name to their COM counterparts. The exception
            // message includes the rejected value, so a value with no named member appears there
            // as its number.
            switch (contractDataType)
            {
                case DataType.String:
                    return COM.ConfigurationDataType.String;
                case DataType.Number:
                    return COM.ConfigurationDataType.Number;
                case DataType.Boolean:
                    return COM.ConfigurationDataType.Boolean;
                default:
                    throw new ArgumentOutOfRangeException("cannot map screen option of this type: " + contractDataType);
            }
        }
    }
}
