/*
 * Small data contracts for the version-2 service: a namespaced part reference, a component
 * attribute definition, a variable assignment given as an expression, and a printable summary
 * line. All of them use one XML namespace and mark every member required, so a message that leaves
 * out any member fails to deserialize. Public fields are serialized in the same way as properties,
 * and their names become the element names.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class Part
    {
        /// <summary>
        /// Namespace and Name together identify a part; both are plain strings, and no format is
        /// enforced on them here.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Namespace;

        [DataMember(IsRequired = true)]
        public string Name;
    }

    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class PredefinedComponentAttribute
    {
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public DataType DataType { get; set; }

        [DataMember(IsRequired = true)]
        public bool PersistToOutput { get; set; }
    }

    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class RapidOption
    {
        [DataMember(IsRequired = true)]
        public string VariableName;

        [DataMember(IsRequired = true)]
        public string ValueExpression;
    }

    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class SummaryDetail
    {
        [DataMember(IsRequired = true)]
        public int PrintSequence;

        [DataMember(IsRequired = true)]
        public string PrintCode;

        [DataMember(IsRequired = true)]
        public string Description;

        [DataMember(IsRequired = true)]
        public string Value;
    }
}
