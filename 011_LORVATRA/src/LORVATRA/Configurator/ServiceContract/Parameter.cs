using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Specifies a parameter
    /// </summary>
    [DataContract]
    public class Parameter
    {
        /// <summary>
        /// Name of the parameter
        /// </summary>
        [DataMember] public string Name;

        /// <summary>
        /// Type of the parameter
        /// </summary>
        [DataMember] public DataType Type;

        /// <summary>
        /// Specifies if the parameter is null
        /// </summary>
        [DataMember] public bool IsNull;

        /// <summary>
        /// Value of the parameter
        /// </summary>
        [DataMember] public string SimpleValue;
    }
}
