using System.Collections.Generic;
using Dorveren.Configurator.ServiceContract.V3;
using Dorveren.Configurator.ServiceContract.V3.OutputData;
using Application = LORVATRA.BelmeLix.Configurator.Integration.Data.Application;
using DataType = Dorveren.Configurator.ServiceContract.V3.DataType;
using InputParameters = Dorveren.Configurator.ServiceContract.V3.InputParameters;
using PredefinedComponentAttribute =
    Dorveren.Configurator.ServiceContract.V3.PredefinedComponentAttribute;
using QueueStatus = LORVATRA.BelmeLix.Configurator.Integration.Data.QueueStatus;
using Page = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Page;
using Component = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.Component;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    /// <summary>
    /// Maps/converts DTOs between different versions.
    /// </summary>
    public interface IIntegrationToContractMapper
    {
        /// <summary>
        /// Converts a Data.PredefinedComponentAttribute to Dorveren.Configurator.ServiceContract.V3.PredefinedComponentAttribute
        /// </summary>
        /// <param name="attribute">Integration Data type.</param>
        /// <returns>Service Contract Type.</returns>
        PredefinedComponentAttribute ToContract(Data.PredefinedComponentAttribute attribute);

        /// <summary>
        /// Converts from Data.DataType to Dorveren.Configurator.ServiceContract.V3.DataType.
        /// </summary>
        /// <param name="dataType">DataType on Integration Param.</param>
        /// <returns>DataType on ServiceContract.</returns>
        DataType ToContract(Data.DataType dataType);

        /// <summary>
        /// Converts from this service json inputparameters to integration data InputParameters.
        /// </summary>
        /// <param name="contractInputParams">Integration input parameters JSON</param>
        /// <returns>Contract input parameters.</returns>
        Data.InputParameters ToIntegration(InputParameters contractInputParams);

        /// <summary>
        /// Converts from Integration data InputParameters to WCF Conrtact InputParameters
        /// </summary>
        /// <param name="application">Application.</param>
        /// <param name="inputParams">Input parameters from JSON parser.</param>
        /// <returns>Contract input parameters.</returns>
        InputParameters ToContract(Application application, Data.InputParameters inputParams);

        /// <summary>
        /// Converts input attributes to service contract type.
        /// </summary>
        /// <param name="attributes">Integration input attributes.</param>
        /// <returns>Contract MfgTemplateAttribute.</returns>
        IList<MfgTemplateAttribute> ToContract(IList<Data.MfgTemplateAttribute> attributes);

        /// <summary>
        /// Converts input attributes to service contract type.
        /// </summary>
        /// <param name="attributes">Integration input attributes.</param>
        /// <returns>Contract MfgTemplateAttribute.</returns>
        IList<IntegrationTemplateAttribute> ToContract(IList<Data.IntegrationTemplateAttribute> attributes);

        /// <summary>
        /// Converts WCF ConfigurationSummary to data ConfigurationSummary
        /// </summary>
        /// <param name="configurationSummary">Service contract parameter.</param>
        /// <returns>Infiguration summary with all the output data.</returns>
        Data.ConfigurationSummary ToIntegration(ConfigurationSummary configurationSummary);

        /// <summary>
        /// Converts ContractConfiguration to data Configuration.
        /// </summary>
        /// <param name="configurationDto">WCF Data transfer Object.</param>
        /// <returns>Dto contract data transfer to Integration data.</returns>
        Data.Outputs.Configuration ToIntegration(ConfigurationDto configurationDto);

        /// <summary>
        /// Dynamic content generated as a result of Dynamic Content extension file.
        /// </summary>
        /// <param name="fileContentDto">File contents</param>
        /// <returns>Dynamic file content.</returns>
        Data.Outputs.FileContent ToIntegration(Dorveren.Configurator.ServiceContract.V3.OutputData.FileContentDto fileContentDto);

        /// <summary>
        /// Array of file content.
        /// </summary>
        /// <param name="fileContentDto">Array of file content.</param>
        /// <returns>DTO trasferables to integration data object.</returns>
        Data.Outputs.FileContent[] ToIntegration(Dorveren.Configurator.ServiceContract.V3.OutputData.FileContentDto[] fileContentDto);

        /// <summary>
        /// List of pages.
        /// </summary>
        /// <param name="pageDtos">List of page Dto objects</param>
        /// <returns>List of page objects.</returns>
        IList<Page> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V3.OutputData.PageDto> pageDtos);

        /// <summary>
        /// List of component Dto objects.
        /// </summary>
        /// <param name="componentDtos">Class representation of the component dTo objects.</param>
        /// <returns>Class representation of Integration component objects.</returns>
        IList<Component> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V3.OutputData.ComponentDto> componentDtos);

        /// <summary>
        /// Convert to Integration QueueStatus from Contract type QueueStatus.
        /// </summary>
        /// <param name="queueStatus">Status.</param>
        /// <returns>QueueStatus.</returns>
        QueueStatus ToIntegration(Dorveren.Configurator.ServiceContract.V3.QueueStatus queueStatus);

        /// <summary>
        /// Converts to integration output Data type.
        /// </summary>
        /// <param name="integrationOutputDtos">WCF DTO object list.</param>
        /// <returns>IList contains Integration Data objects.</returns>
        IList<global::LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.IntegrationOutput> ToIntegration(IList<IntegrationOutputDto> integrationOutputDtos);

        /// <summary>
        /// Convert BOM Components.
        /// </summary>
        /// <param name="bomComponents">From WCF service.</param>
        /// <returns>To Integration Data.</returns>
        IList<global::LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.BomComponent> ToIntegration(IList<Dorveren.Configurator.ServiceContract.V3.OutputData.BomComponentDto> bomComponents);
    }
}
