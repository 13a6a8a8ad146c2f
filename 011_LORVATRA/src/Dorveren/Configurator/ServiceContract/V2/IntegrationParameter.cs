/*
 * Reuses all four of Parameter's members under its own contract name without adding any.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "IntegrationParameter", Namespace = "http://dorveren.com/pcm/v2")]
    public class IntegrationParameter : Parameter
    {
    }
}
