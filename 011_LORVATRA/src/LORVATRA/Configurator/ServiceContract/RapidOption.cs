/*
 * Pairs a variable name with a value expression string, both serialized as data members.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    [DataContract]
    public class RapidOption
    {
        [DataMember]
        public string VariableName;
        [DataMember]
        public string ValueExpression;
    }
}
