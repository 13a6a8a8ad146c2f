/*
 * Data contract extending BaseDto with a template name, an output identifier and a top-level list
 * of attributes, each of which can nest further attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.OutputData
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
    [System.Serializable]
	public class IntegrationOutputDto : BaseDto
	{
		[DataMember(IsRequired = true)]
		public string TemplateName { get; set; }
		[DataMember(IsRequired = true)]
		public string IntegrationOutputId { get; set; }
		[DataMember(IsRequired = true)]
		public IList<IntegrationOutputAttributeDto> Attributes { get; set; }
	}
}
