using System.Data.SqlClient;
using System.ServiceModel;
using System.Windows.Forms;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.Win
{
    /// <summary>
    /// Host Services interface.
    /// </summary>
    public interface IHostServices : IHostServicesCommon
    {
        /// <summary>
        /// Runs the interactive configuration.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        /// <param name="pageCaption">The page caption.</param>
        /// <returns>The configuration summary.</returns>
        ConfigurationSummary RunInteractive(InputParameters inputParameters, string pageCaption);
    }
}
