/*
 * Pairs a header id with a detail id. InputParameters uses this type for both its current and its
 * source pair.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "HeaderDetail", Namespace = "http://dorveren.com/pcm/v2")]
    public class HeaderDetail
    {
        [DataMember(Name = "HeaderId", IsRequired = true)]
        public string HeaderId;

        [DataMember(Name = "DetailId", IsRequired = true)]
        public string DetailId;
    }
}
