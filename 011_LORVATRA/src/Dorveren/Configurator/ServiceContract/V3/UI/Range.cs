/*
 * Data contract of three decimals, Min, Max and Increment; ScreenOption carries an array of these
 * in Ranges.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.UI
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class Range 
	{
		[DataMember(IsRequired = true)]
		public decimal Min;
		[DataMember(IsRequired = true)]
		public decimal Max;
		[DataMember(IsRequired = true)]
		public decimal Increment;
	}
}
