/*
 * One detail line keyed by ComponentId, with DetailType, sequence, print sequence and code,
 * description, a string DetailValue alongside its DataType, and a reference variable.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class DetailDto : BaseDto
    {
        [DataMember]
        public virtual long ComponentId { get; set; }
        [DataMember]
        public virtual DetailType Type { get; set; }
        [DataMember]
        public virtual int DetailSequence { get; set; }
        /// <summary>
        /// PrintSequence and Visible are nullable, so an absent value stays distinct from 0 or
        /// false.
        /// </summary>
        [DataMember]
        public virtual decimal? PrintSequence { get; set; }
        [DataMember]
        public virtual string PrintCode { get; set; }
        [DataMember]
        public virtual string Description { get; set; }
        [DataMember]
        public virtual string DetailValue { get; set; }
        [DataMember]
        public virtual string ReferenceVariable { get; set; }
        [DataMember]
        public virtual bool? Visible { get; set; }
        [DataMember]
        public virtual DataType DataType { get; set; }
    }
}
