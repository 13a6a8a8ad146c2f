/*
 * Run modes, cast by number to the service contract's mode enum.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public enum ConfigurationMode
    {
        InteractiveRuleset = 0,
        PostConfigurationRuleset = 1,
        Constraints = 2
    }
}
