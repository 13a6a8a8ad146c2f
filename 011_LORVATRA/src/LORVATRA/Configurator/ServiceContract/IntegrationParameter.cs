using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Specifies an integration paramter
    /// </summary>
    [DataContract]
    public class IntegrationParameter : Parameter
    {
 
    }
}
