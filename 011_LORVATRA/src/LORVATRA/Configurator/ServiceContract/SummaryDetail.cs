/*
 * One summary line with an integer PrintSequence, a print code, a description and a value, all
 * carried as public data member fields.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    [DataContract]
    public class SummaryDetail
    {
        [DataMember]
        public int PrintSequence;
        [DataMember]
        public string PrintCode;
        [DataMember]
        public string Description;
        [DataMember]
        public string Value;
    }
}
