/*
 * Pairs an option ID with a chosen string value as a data contract.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class OptionSelection
    {
        [DataMember]
        public string ID;
        [DataMember]
        public string Value;
    }
}
