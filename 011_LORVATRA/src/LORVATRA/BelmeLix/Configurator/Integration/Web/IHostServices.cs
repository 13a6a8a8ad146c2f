using System.Data.SqlClient;
using System.ServiceModel;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.Web
{
    /// <summary>
    /// The Host Services interface.
    /// </summary>
    public interface IHostServices : IHostServicesCommon
    {
        /// <summary>
        /// Prepares for interactive configuration.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <param name="redirectUrl">The redirect URL.</param>
        /// <returns>The URL of the interactive configuration web page.</returns>
        string PrepareForInteractiveConfiguration(InputParameters inputParameters, string pageCaption, string redirectUrl);

        /// <summary>
        /// Sets the in-progress input parameters.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        void SetInProgressInputParameters(InputParameters inputParameters);

        /// <summary>
        /// Gets the interactive URL.
        /// </summary>
        /// <param name="headerId">The header identifier.</param>
        /// <param name="detailId">The detail identifier.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <param name="redirectUrl">The redirect URL.</param>
        /// <returns>The URL of the interactive configuration web page.</returns>
        string GetInteractiveUrl(string headerId, string detailId, string pageCaption, string redirectUrl);

        /// <summary>
        /// Finishes the interactive configuration.
        /// </summary>
        /// <param name="headerId">The header identifier.</param>
        /// <param name="detailId">The detail identifier.</param>
        /// <returns>The summary of the configuration.</returns>
        ConfigurationSummary FinishInteractiveConfiguration(string headerId, string detailId);
    }
}
