/*
 * Data contract for a single detail line, as used for pricing, order and proofing details, holding
 * two sequence numbers, a print code, a description, type information and a text value.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    [DataContract]
    public class Detail
    {
        [DataMember] public int PrintSequence;
        [DataMember] public int DetailSequence;
        [DataMember] public string PrintCode;
        [DataMember] public string Description;
        [DataMember] public DetailType Type;
        [DataMember] public DataType DataType;
        [DataMember] public string SimpleValue;
    }
}
