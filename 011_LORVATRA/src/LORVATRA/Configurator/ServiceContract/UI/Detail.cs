/*
 * A captioned value for the UI with a highlight flag and a DetailElementType, sent as a data
 * contract.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class Detail
    {
        [DataMember]
        public string Caption;
        [DataMember]
        public string Value;
        [DataMember]
        public bool IsHighlighted;
        [DataMember]
        public DetailElementType Type;
    }
}
