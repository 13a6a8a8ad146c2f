/*
 * A text value tagged with a MessageType, sent as a data contract.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class Message
    {
        [DataMember]
        public MessageType Type;
        [DataMember]
        public string Value;
    }
}
