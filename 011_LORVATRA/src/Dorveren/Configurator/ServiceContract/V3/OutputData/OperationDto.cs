/*
 * Data contract extending BaseDto that groups attributes and work instructions under an operation
 * number and a BomComponenetId.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.OutputData
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	[System.Serializable]
	public class OperationDto : BaseDto
	{
		/// <summary>
		/// Instances built in code start with both lists empty, so items can be added at once.
		/// DataContractSerializer does not run constructors, so deserialized lists come only from
		/// the payload.
		/// </summary>
		public OperationDto()
		{
			Attributes = new List<AttributeDto>();
			WorkInstructions = new List<WorkInstructionDto>();
		}

		[DataMember(IsRequired = true)]
		public virtual long BomComponenetId { get; set; }

		[DataMember(IsRequired = true)]
		public virtual string OperationNo { get; set; }

		[DataMember(IsRequired = true)]
		public virtual IList<AttributeDto> Attributes { get; set; }

		[DataMember(IsRequired = true)]
		public virtual IList<WorkInstructionDto> WorkInstructions { get; set; }
	}
}
