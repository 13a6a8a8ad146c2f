/*
 * Data contract extending BaseDto for one instruction, linked to an operation by OperationId and
 * carrying its own attribute list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3.OutputData
{
	[DataContract(Namespace = "http://product-configurator.example/pcm/v3")]
	[System.Serializable]
	public class WorkInstructionDto : BaseDto
	{
		/// <summary>
		/// Only instances built in code start with an empty list; deserialized ones take the list
		/// from the message.
		/// </summary>
		public WorkInstructionDto()
		{
			Attributes = new List<AttributeDto>();
		}

		[DataMember(IsRequired = true)]
		public virtual long OperationId { get; set; }

		[DataMember(IsRequired = true)]
		public virtual string InstructionNo { get; set; }

		[DataMember(IsRequired = true)]
		public virtual IList<AttributeDto> Attributes { get; set; }
	}
}
