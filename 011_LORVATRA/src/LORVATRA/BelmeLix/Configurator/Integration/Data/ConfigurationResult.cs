/*
 * Run outcomes, built from integer ResultAsInt; for example 2 becomes PartialSave.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public enum ConfigurationResult
    {
        Success = 0,
        Error = 1,
        PartialSave = 2,
        Cancel = 3,
        Queued = 4,
        Processing = 5
    }
}
