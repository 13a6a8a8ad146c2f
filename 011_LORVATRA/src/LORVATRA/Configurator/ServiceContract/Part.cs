/*
 * Identifies a part by Namespace and Name, both public fields serialized as data members.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    [DataContract]
    public class Part
    {
        [DataMember]
        public String Namespace;
        [DataMember]
        public String Name;
    }
}
