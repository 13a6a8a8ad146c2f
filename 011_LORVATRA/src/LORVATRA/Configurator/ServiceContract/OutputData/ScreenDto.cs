/*
 * A screen on a page, with title, description, display flags, visibility, Sequence and a list of
 * ScreenOptionDto entries, serialized as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class ScreenDto : BaseDto
    {
        /// <summary>
        /// The data contract serializer skips constructors, so a received ScreenDto has
        /// ScreenOptions only when the payload includes them.
        /// </summary>
        public ScreenDto()
        {
            ScreenOptions = new List<ScreenOptionDto>();
        }

        [DataMember]
        public virtual long PageId { get; set; }
        [DataMember]
        public virtual string Title { get; set; }
        [DataMember]
        public virtual string Description { get; set; }
        [DataMember]
        public virtual bool ShowDescription { get; set; }
        [DataMember]
        public virtual bool ShowLine { get; set; }
        [DataMember]
        public virtual bool ShowTitle { get; set; }
        [DataMember]
        public virtual bool Visible { get; set; }
        [DataMember]
        public virtual int Sequence { get; set; }
        [DataMember]
        public virtual IList<ScreenOptionDto> ScreenOptions { get; set; }
    }
}
