/*
 * Data contract for a named value held as a string, with a DataType alongside it; every field is
 * required.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class CustomProperty
	{
		[DataMember(IsRequired = true)]
		public string Name;
		[DataMember(IsRequired = true)]
		public DataType Type;
		[DataMember(IsRequired = true)]
		public string Value;
	}
}
