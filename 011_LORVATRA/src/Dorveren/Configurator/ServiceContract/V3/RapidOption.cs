/*
 * Data contract pairing a variable name with a value expression held as text; both are required.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	public class RapidOption
	{
		[DataMember(IsRequired = true)]
		public string VariableName;
		[DataMember(IsRequired = true)]
		public string ValueExpression;
	}
}
