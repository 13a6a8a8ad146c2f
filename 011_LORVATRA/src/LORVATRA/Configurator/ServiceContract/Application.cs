using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Specifies an application that uses this service
    /// </summary>
    [DataContract]
    public class Application
    {
        /// <summary>
        /// Instance of the application
        /// </summary>
        [DataMember]public string Instance;

        /// <summary>
        /// Name of the application
        /// </summary>
        [DataMember]public string Name;
    }
}
