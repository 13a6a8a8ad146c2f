/*
 * Data contract for a caption and value with a highlight flag and a DetailElementType; UIData uses
 * it for both Details and SelectionSummary.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class Detail
	{
		[DataMember(IsRequired = true)]
		public string Caption;
		[DataMember(IsRequired = true)]
		public string Value;
		[DataMember(IsRequired = true)]
		public bool IsHighlighted;
		[DataMember(IsRequired = true)]
		public DetailElementType Type;
	}
}
