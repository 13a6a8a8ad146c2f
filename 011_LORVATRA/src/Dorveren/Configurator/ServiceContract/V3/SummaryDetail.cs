/*
 * Data contract for one summary line: an integer PrintSequence plus print code, description and
 * value as strings, all required.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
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
