/*
 * Defines a Parameter that nests further CommitParameter values in its required ValueElements
 * array, so committed values can form a tree.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "CommitParameter", Namespace = "http://dorveren.com/pcm/v2")]
    public class CommitParameter : Parameter
    {
        /// <summary>
        /// The element is required even on a leaf, so a leaf still sends it, either empty or nil.
        /// </summary>
        [DataMember(Name = "ValueElements", IsRequired = true)]
        public CommitParameter[] ValueElements;
    }
}
