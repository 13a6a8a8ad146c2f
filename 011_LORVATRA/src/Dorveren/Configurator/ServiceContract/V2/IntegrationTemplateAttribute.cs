/*
 * Describes one integration template attribute by its name and data type, with an optional
 * description and an optional default value.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "IntegrationTemplateAttribute", Namespace = "http://dorveren.com/pcm/v2")]
    public class IntegrationTemplateAttribute
    {
        [DataMember(Name = "Name", IsRequired = true)]
        public string Name { get; set; }

        [DataMember(Name = "Description", IsRequired = false)]
        public string Description { get; set; }

        [DataMember(Name = "DataType", IsRequired = true)]
        public DataType DataType { get; set; }

        /// <summary>
        /// DefaultValue is a string whatever DataType says, and it is null when the payload leaves
        /// it out.
        /// </summary>
        [DataMember(Name = "DefaultValue", IsRequired = false)]
        public string DefaultValue { get; set; }
    }
}
