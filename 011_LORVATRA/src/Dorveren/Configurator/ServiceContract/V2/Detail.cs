/*
 * Defines one detail line: its print and detail sequence numbers, print code, description, detail
 * kind, data type and value as text.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "Detail", Namespace = "http://dorveren.com/pcm/v2")]
    public class Detail
    {
        [DataMember(Name = "PrintSequence", IsRequired = true)]
        public int PrintSequence;

        [DataMember(Name = "DetailSequence", IsRequired = true)]
        public int DetailSequence;

        [DataMember(Name = "PrintCode", IsRequired = true)]
        public string PrintCode;

        [DataMember(Name = "Description", IsRequired = true)]
        public string Description;

        [DataMember(Name = "Type", IsRequired = true)]
        public DetailType Type;

        [DataMember(Name = "DataType", IsRequired = true)]
        public DataType DataType;

        /// <summary>
        /// SimpleValue is declared as a string. DataType says how to read it, but no conversion
        /// happens in this type.
        /// </summary>
        [DataMember(Name = "SimpleValue", IsRequired = true)]
        public string SimpleValue;
    }
}
