/*
 * Holds Min, Max and Increment as decimals; the class only carries them and checks nothing.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class Range
    {
        [DataMember]
        public decimal Min;
        [DataMember]
        public decimal Max;
        [DataMember]
        public decimal Increment;
    }
}
