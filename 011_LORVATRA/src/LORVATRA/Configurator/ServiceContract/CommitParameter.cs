using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Specifies a commit parameter
    /// </summary>
    [DataContract]
    public class CommitParameter : Parameter
    {
        /// <summary>
        /// If the parameter is an array, contains the values of the array elements.
        /// </summary>
        [DataMember] public CommitParameter[] ValueElements;
    }
}
