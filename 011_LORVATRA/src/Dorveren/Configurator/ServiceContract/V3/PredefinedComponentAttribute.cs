/*
 * Data contract describing an attribute by name, description and data type, with a PersistToOutput
 * flag; all four members must be present when it is deserialized.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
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
}
