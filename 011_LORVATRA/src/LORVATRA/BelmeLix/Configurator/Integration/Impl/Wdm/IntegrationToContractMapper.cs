/*
 * Converts between the integration Data types and the LORVATRA.Configurator.ServiceContract types.
 * Outbound, ToContract turns InputParameters plus an Application into contract input, converting
 * integration parameters and rapid options one entry at a time. Inbound, the public ToIntegration
 * overloads rebuild input ids, summaries, file content, queue status and a full Configuration. The
 * full Configuration is built by recursing through private overloads: components to details and
 * component attributes, BOM components to attributes, operations, work instructions and
 * MfgDetails, and pages to screens and screen options. A null argument at any level of that tree
 * yields null, not an empty list. Enum values other than QueueStatus cross by integer cast, so
 * each enum pair must number its members alike.
 */
using System;
using System.Collections.Generic;
using LORVATRA.Configurator.ServiceContract;
using LORVATRA.Configurator.ServiceContract.OutputData;
using LORVATRA.BelmeLix.Configurator.Integration.Data;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Configuration;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using BomComponent = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent;
using Operation = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Operation;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.Wdm
{
    /// <summary>
    /// Keeps no state, so one instance can serve any number of calls.
    /// </summary>
    class IntegrationToContractMapper : IIntegrationToContractMapper
    {
        public Integration.Data.InputParameters ToIntegration(LORVATRA.Configurator.ServiceContract.InputParameters contractInputParams)
        {
            if (contractInputParams == null) return null;

            // Copies only HeaderId and DetailId; every other field of the new InputParameters
            // keeps its default.
            var result = new Integration.Data.InputParameters { HeaderId = contractInputParams.HeaderId, DetailId = contractInputParams.DetailId };

            return result;
        }

        /// <summary>
        /// application must be non-null, because its Model and ApplicationId are read without a
        /// check.
        /// </summary>
        public LORVATRA.Configurator.ServiceContract.InputParameters ToContract(Data.Application application, Integration.Data.InputParameters inputParams)
        {
            if (inputParams == null)
                return null;

            // inputParams.IntegrationParameters is enumerated with no null check, so it must be
            // non-null. A null entry becomes a null contract entry, since the private ToContract
            // returns null for null.
            var integrationParameters = new LORVATRA.Configurator.ServiceContract.Configuration.IntegrationParameters();

            foreach (var integrationParameter in inputParams.IntegrationParameters)
            {
                integrationParameters.Add(ToContract(integrationParameter));
            }

            // Model and part number go to the constructor and the rest through the initializer.
            // Mode crosses by integer cast, so PostConfigurationRuleset (1) becomes contract value
            // 1, whatever name that value has there. A null RapidOptions yields a null list.
            var result = new LORVATRA.Configurator.ServiceContract.InputParameters(
                application.Model,
                inputParams.PartNumber)
                             {
                                 ApplicationId = application.ApplicationId,
                                 ConfigurationMode =
                                     (LORVATRA.Configurator.ServiceContract.ConfigurationMode)((int)inputParams.Mode),
                                 Variant = inputParams.Variant,
                                 RapidOptions = ToContract(inputParams.RapidOptions),
                                 HeaderId = inputParams.HeaderId,
                                 DetailId = inputParams.DetailId,
                                 SourceHeaderId = inputParams.SourceHeaderId,
                                 SourceDetailId = inputParams.SourceDetailId,
                                 IntegrationParameters = integrationParameters
                             };

            return result;
        }

        public Data.ConfigurationSummary ToIntegration(LORVATRA.Configurator.ServiceContract.ConfigurationSummary configurationSummary)
        {
            if (configurationSummary == null)
                return null;

            // Result is a cast of ResultAsInt, not a lookup: 4 becomes Queued and 2 becomes
            // PartialSave. A number outside 0 to 5 still casts without error to an unnamed
            // ConfigurationResult value. ResultAsInt keeps the same integer.
            Data.ConfigurationSummary result = new Data.ConfigurationSummary()
                {
                    HeaderId = configurationSummary.HeaderId,
                    DetailId = configurationSummary.DetailId,
                    ConfigurationId = configurationSummary.ConfigurationId,
                    Partial = configurationSummary.IsPartial,
                    Result = (Data.ConfigurationResult)((int)configurationSummary.ResultAsInt),
                    ResultAsInt = (int)configurationSummary.ResultAsInt
                };

            return result;
        }

        /// <summary>
        /// Takes the integration-side IntegrationParameter: Name goes to the contract constructor,
        /// Type crosses by integer cast, and Value is assigned directly.
        /// </summary>
        private LORVATRA.Configurator.ServiceContract.Configuration.IntegrationParameter ToContract(
            IntegrationParameter contractIntegrationParameter)
        {
            if (contractIntegrationParameter == null)
                return null;

            var result = new LORVATRA.Configurator.ServiceContract.Configuration.IntegrationParameter(
                contractIntegrationParameter.Name)
                                   {
                                       Type =
                                           (LORVATRA.Configurator.ServiceContract.ConfigurationDataType)
                                           ((int)contractIntegrationParameter.Type),
                                       Value = contractIntegrationParameter.Value
                                   };

            return result;
        }

        private IList<LORVATRA.Configurator.ServiceContract.Configuration.RapidOption> ToContract(RapidOptions rapidOptions)
        {
            if (rapidOptions == null)
                return null;

            // A new list is built on each call, so the contract side does not share a list with
            // RapidOptions. Options are converted in enumeration order, and a null entry stays as
            // a null item.
            var result = new List<LORVATRA.Configurator.ServiceContract.Configuration.RapidOption>();

            foreach (var rapidOption in rapidOptions)
            {
                result.Add(ToContract(rapidOption));
            }

            return result;
        }

        private LORVATRA.Configurator.ServiceContract.Configuration.RapidOption ToContract(
            RapidOption rapidOption)
        {
            if (rapidOption == null)
                return null;

            // Same shape as the parameter conversion: Name through the constructor, and Type by
            // integer cast of ConfigurationDataType.
            var result = new LORVATRA.Configurator.ServiceContract.Configuration.RapidOption(
                rapidOption.Name)
                       {
                           Type = (LORVATRA.Configurator.ServiceContract.ConfigurationDataType)((int)rapidOption.Type),
                           Value = rapidOption.Value
                       };

            return result;
        }


        /// <summary>
        /// Sets only HeaderId, DetailId, ConfigurationId and the three child lists; other
        /// Configuration members keep their defaults. Each child list is null when its DTO array is
        /// null.
        /// </summary>
        public Configuration ToIntegration(
            ConfigurationDto configurationDto)
        {
            if (configurationDto == null)
                return null;

            var result = new Configuration
            {
                HeaderId = configurationDto.HeaderId,
                DetailId = configurationDto.DetailId,
                ConfigurationId = configurationDto.ConfigurationId,
                Components = ToIntegration(configurationDto.Components),
                BomComponents = ToIntegration(configurationDto.BomComponents),
                Pages = ToIntegration(configurationDto.Pages)
            };

            return result;
        }

        private IList<Component> ToIntegration(ComponentDto[] componentDtos)
        {
            if (componentDtos == null)
                return null;

            // The list is sized to the array length. Elements are read without a null check, so
            // every element must be non-null.
            var result = new List<Component>(componentDtos.Length);

            foreach (ComponentDto componentDto in componentDtos)
            {
                // Id, Namespace, ComponentName, Details and ComponentAttributes are the only
                // component fields copied.
                result.Add(new Component
                               {
                                   Id = componentDto.Id,
                                   Namespace = componentDto.Namespace,
                                   ComponentName = componentDto.ComponentName,
                                   Details = ToIntegration(componentDto.Details),
                                   ComponentAttributes = ToIntegration(componentDto.ComponentAttributes)
                               });
            }

            return result;
        }

        private IList<Detail> ToIntegration(DetailDto[] detailDtos)
        {
            if (detailDtos == null)
                return null;

            var result = new List<Detail>(detailDtos.Length);

            foreach (DetailDto detailDto in detailDtos)
            {
                // Copies Description, DetailSequence, Id and Value only; Value goes through the
                // AttributeValue overload, which returns null for a null DTO value.
                result.Add(new Detail
                               {
                                   Description = detailDto.Description,
                                   DetailSequence = detailDto.DetailSequence,
                                   Id = detailDto.Id,
                                   Value = ToIntegration(detailDto.Value)
                               });
            }

            return result;
        }


        private AttributeValue ToIntegration(AttributeValueDto value)
        {
            if (value == null) return null;
            // Type crosses by integer, so a DTO type numbered 3 becomes ConfigurationDataType 3;
            // the two enums must keep matching numbers.
            return new AttributeValue
                       {
                           Type = (ConfigurationDataType)(int)value.Type,
                           Value = value.Value
                       };
        }

        private IList<ComponentAttribute> ToIntegration(ComponentAttributeDto[] attributeDtos)
        {
            if (attributeDtos == null) return null;

            var result = new List<ComponentAttribute>(attributeDtos.Length);

            foreach (ComponentAttributeDto attributeDto in attributeDtos)
            {
                // Copies Id, ComponentId, Name and Value. A null Classifications array is replaced
                // by ConfigurationMapping.Classification.Empty rather than left null, unlike the
                // other arrays in this mapper.
                result.Add(new ComponentAttribute
                               {
                                   Id = attributeDto.Id,
                                   ComponentId = attributeDto.ComponentId,
                                   Name = attributeDto.Name,
                                   Value = ToIntegration(attributeDto.Value),
                                   Classifications = attributeDto.Classifications ?? ConfigurationMapping.Classification.Empty
                               });
            }

            return result;
        }

        private IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent> ToIntegration(BomComponentDto[] bomComponentDtos)
        {
            if (bomComponentDtos == null)
                return null;

            var result = new List<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent>(bomComponentDtos.Length);

            foreach (var dto in bomComponentDtos)
            {
                // Copies all ten BomComponent properties, recursing into Attributes, Operations
                // and MfgDetails; each of those is null when its DTO array is null.
                result.Add(new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent
                               {
                                   ComponentName = dto.ComponentName,
                                   ConsumedOperationId = dto.ConsumedOperationId,
                                   ConsumedOperationNo = dto.ConsumedOperationNo,
                                   IsComponent = dto.IsComponent,
                                   Id = dto.Id,
                                   CfgId = dto.CfgId,
                                   ParentId = dto.ParentId,
                                   Attributes = ToIntegration(dto.Attributes),
                                   Operations = ToIntegration(dto.Operations),
                                   MfgDetails = ToIntegration(dto.MfgDetails)
                               });
            }

            return result;
        }

        /// <summary>
        /// Shared by BOM components, operations, work instructions and MfgDetails, all of which map
        /// their Attributes through this overload.
        /// </summary>
        private IList<Integration.Data.Outputs.Attribute> ToIntegration(AttributeDto[] attributeDtos)
        {
            if (attributeDtos == null)
                return null;

            var result = new List<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Attribute>(attributeDtos.Length);

            foreach (var attributeDto in attributeDtos)
            {
                // Value is mapped through the AttributeValue overload, as in details and component
                // attributes.
                result.Add(new Integration.Data.Outputs.Attribute
                               {
                                   Id = attributeDto.Id,
                                   ParentId = attributeDto.ParentId,
                                   Name = attributeDto.Name,
                                   Value = ToIntegration(attributeDto.Value)
                               });
            }

            return result;
        }

        private IList<Operation> ToIntegration(OperationDto[] operationDtos)
        {
            if (operationDtos == null) return null;

            var result = new List<Operation>(operationDtos.Length);

            foreach (var operationDto in operationDtos)
            {
                // Each operation recurses into both Attributes and WorkInstructions; the DTO
                // property BomComponenetId feeds the integration property BomComponentId.
                result.Add(new Operation
                               {
                                   Id = operationDto.Id,
                                   BomComponentId = operationDto.BomComponenetId,
                                   OperationNo = operationDto.OperationNo,
                                   Attributes = ToIntegration(operationDto.Attributes),
                                   WorkInstructions = ToIntegration(operationDto.WorkInstructions)
                               });
            }

            return result;
        }

        private IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.WorkInstruction> ToIntegration(WorkInstructionDto[] workInstructionDtos)
        {
            if (workInstructionDtos == null) return null;

            var result = new List<WorkInstruction>(workInstructionDtos.Length);

            foreach (var workInstructionDto in workInstructionDtos)
            {
                // Each work instruction copies Id, OperationId and InstructionNo, and recurses
                // only into Attributes.
                result.Add(new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.WorkInstruction
                               {
                                   Id = workInstructionDto.Id,
                                   OperationId = workInstructionDto.OperationId,
                                   InstructionNo = workInstructionDto.InstructionNo,
                                   Attributes = ToIntegration(workInstructionDto.Attributes)
                               });
            }

            return result;
        }

        private IList<MfgDetail> ToIntegration(MfgDetailDto[] mfgDetailDtos)
        {
            if (mfgDetailDtos == null)
                return null;

            var result = new List<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.MfgDetail>(mfgDetailDtos.Length);

            foreach (var mfgDetailDto in mfgDetailDtos)
            {
                // MfgDetail mirrors the work instruction mapping, with BomComponentId and
                // CommentNo as its own fields.
                result.Add(new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.MfgDetail
                               {
                                   Id = mfgDetailDto.Id,
                                   BomComponentId = mfgDetailDto.BomComponentId,
                                   CommentNo = mfgDetailDto.CommentNo,
                                   Attributes = ToIntegration(mfgDetailDto.Attributes)
                               });
            }

            return result;
        }

        private IList<Page> ToIntegration(PageDto[] pageDtos)
        {
            if (pageDtos == null)
                return null;

            var result = new List<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Page>(pageDtos.Length);

            foreach (var pageDto in pageDtos)
            {
                // Maps ConfigId, Number and Caption alongside Id, then recurses into Screens.
                result.Add(new Page
                               {
                                   Id = pageDto.Id,
                                   ConfigId = pageDto.ConfigId,
                                   Number = pageDto.Number,
                                   Caption = pageDto.Caption,
                                   Screens = ToIntegration(pageDto.Screens)
                               });
            }

            return result;
        }

        private IList<Screen> ToIntegration(ScreenDto[] screenDtos)
        {
            if (screenDtos == null)
                return null;

            var result = new List<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Screen>(screenDtos.Length);

            foreach (var screenDto in screenDtos)
            {
                // Copies all ten screen fields; ScreenOptions recurses one more level.
                result.Add(new Screen
                               {
                                   Id = screenDto.Id,
                                   PageId = screenDto.PageId,
                                   Title = screenDto.Title,
                                   Description = screenDto.Description,
                                   ShowDescription = screenDto.ShowDescription,
                                   ShowLine = screenDto.ShowLine,
                                   ShowTitle = screenDto.ShowTitle,
                                   Visible = screenDto.Visible,
                                   Sequence = screenDto.Sequence,
                                   ScreenOptions = ToIntegration(screenDto.ScreenOptions)
                               });

            }

            return result;
        }

        private IList<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.ScreenOption> ToIntegration(ScreenOptionDto[] screenOptionDtos)
        {
            if (screenOptionDtos == null)
                return null;

            var result = new List<LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.ScreenOption>(screenOptionDtos.Length);

            foreach (var screenOptionDto in screenOptionDtos)
            {
                // Copies all ten screen option fields, and none recurses further, so this is the
                // deepest level under pages. DataType crosses by integer cast like the other
                // data-type fields here.
                result.Add(new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.ScreenOption
                               {
                                   Id = screenOptionDto.Id,
                                   ScreenId = screenOptionDto.ScreenId,
                                   Visible = screenOptionDto.Visible,
                                   Locked = screenOptionDto.Locked,
                                   PrintCode = screenOptionDto.PrintCode,
                                   DataType = (ConfigurationDataType)(int)screenOptionDto.DataType,
                                   Caption = screenOptionDto.Caption,
                                   ValueDescription = screenOptionDto.ValueDescription,
                                   Sequence = screenOptionDto.Sequence,
                                   ComponentAttributeId = screenOptionDto.ComponentAttributeId
                               });
            }

            return result;
        }

        public LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent ToIntegration(LORVATRA.Configurator.ServiceContract.OutputData.FileContentDto fileContentDto)
        {
            if (fileContentDto == null)
                return null;

            // Copies ContentType, Data and FileName, with no other conversion applied.
            var result = new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent
                               {
                                   ContentType = fileContentDto.ContentType,
                                   Data = fileContentDto.Data,
                                   FileName = fileContentDto.FileName
                               };

            return result;
        }

        public LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent[] ToIntegration(LORVATRA.Configurator.ServiceContract.OutputData.FileContentDto[] fileContentDto)
        {
            if (fileContentDto == null)
                return null;

            // The result has the input's length, and each slot is filled by the single-item
            // overload, so a null DTO element leaves a null entry.
            var result = new LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent[fileContentDto.Length];

            for (int i = 0; i < fileContentDto.Length; i++)
            {
                var fileContent = ToIntegration(fileContentDto[i]);
                result.SetValue(fileContent, i);
            }

            return result;
        }


        public Data.QueueStatus ToIntegration(LORVATRA.Configurator.ServiceContract.QueueStatus queueStatus)
        {
            // Maps each of the six named contract states by name, not by number, so the two enums
            // may number them differently; for example, contract Completed returns
            // Data.QueueStatus.Completed through its own case.
            switch (queueStatus)
            {
                case LORVATRA.Configurator.ServiceContract.QueueStatus.Pending : return Data.QueueStatus.Pending;
                case LORVATRA.Configurator.ServiceContract.QueueStatus.Processing : return Data.QueueStatus.Processing;
                case LORVATRA.Configurator.ServiceContract.QueueStatus.Completed : return Data.QueueStatus.Completed;
                case LORVATRA.Configurator.ServiceContract.QueueStatus.Error : return Data.QueueStatus.Error;
                case LORVATRA.Configurator.ServiceContract.QueueStatus.OnHold: return Data.QueueStatus.OnHold;
                case LORVATRA.Configurator.ServiceContract.QueueStatus.NotFound: return Data.QueueStatus.NotFound;
                // Any other contract value throws a plain Exception whose message includes the
                // value.
                default : throw new Exception(String.Format("Unexpected ServiceContract.QueueStatus here {0}, caller must not expect or handle ServiceContract.QueueStatus.Processing", queueStatus));
            }
        }
    }
}
