/*
 * Data contract for one named value with a DataType, whose Attributes list holds more of the same
 * type, so attributes nest into a tree of any depth. Every member is required on deserialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.OutputData
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
    [System.Serializable]
	public class IntegrationOutputAttributeDto
	{
		[DataMember(IsRequired = true)]
		public string Name { get; set; }
		[DataMember(IsRequired = true)]
		public string Value { get; set; }
		[DataMember(IsRequired = true)]
		public DataType DataType { get; set; }
		[DataMember(IsRequired = true)]
		public IList<IntegrationOutputAttributeDto> Attributes { get; set; }
	}
}
