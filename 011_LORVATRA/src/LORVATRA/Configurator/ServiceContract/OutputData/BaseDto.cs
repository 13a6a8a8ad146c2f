/*
 * Base data contract that gives each derived DTO a long Id, which derived classes may override.
 */
using System;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [Serializable]
    [DataContract]
    public class BaseDto
    {
        [DataMember]
        public virtual long Id { get; set; }
    }
}
