/*
 * One option on a screen, linked by ScreenId, with visible and locked flags, print code, DataType,
 * caption, value description, Sequence and an optional ComponentAttributeId.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class ScreenOptionDto : BaseDto
    {
        [DataMember]
        public virtual long ScreenId { get; set; }
        [DataMember]
        public virtual bool Visible { get; set; }
        [DataMember]
        public virtual bool Locked { get; set; }
        [DataMember]
        public virtual string PrintCode { get; set; }
        [DataMember]
        public virtual DataType DataType { get; set; }

        [DataMember]
        public virtual string Caption { get; set; }

        [DataMember]
        public virtual string ValueDescription { get; set; }

        [DataMember]
        public virtual int Sequence { get; set; }

        /// <summary>
        /// Nullable, so an option need not reference any component attribute.
        /// </summary>
        [DataMember]
        public virtual long? ComponentAttributeId { get; set; }
    }
}
