using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Specifies the Configurator Configuration. 
    /// </summary>
    [DataContract]
    public class HeaderDetail
    {
        /// <summary>
        /// A unique key to identify a Configuration (the Header)
        /// </summary>
        [DataMember]public string HeaderId;

        /// <summary>
        /// A unique key to identify the specific run of a Configuration (the Detail)
        /// </summary>
        [DataMember]public string DetailId;
    }
}
