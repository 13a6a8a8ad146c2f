/*
 * Describes one Mfg template attribute with the same members as IntegrationTemplateAttribute, plus
 * a flag that says whether a value is required.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "MfgTemplateAttribute", Namespace = "http://dorveren.com/pcm/v2")]
    public class MfgTemplateAttribute
    {
        [DataMember(Name = "Name", IsRequired = true)]
        public string Name { get; set; }

        [DataMember(Name = "Description", IsRequired = false)]
        public string Description { get; set; }

        [DataMember(Name = "DataType", IsRequired = true)]
        public DataType DataType { get; set; }

        /// <summary>
        /// This IsRequired property is a data member in its own right. It is separate from the
        /// DataMember IsRequired setting, which only controls whether the element must appear in
        /// the payload.
        /// </summary>
        [DataMember(Name = "IsRequired", IsRequired = true)]
        public bool IsRequired { get; set; }

        [DataMember(Name = "DefaultValue", IsRequired = false)]
        public string DefaultValue { get; set; }
    }
}
