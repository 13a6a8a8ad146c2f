/*
 * A numbered, captioned page that holds a list of ScreenDto entries, which carry a PageId field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.OutputData
{
    [DataContract]
    [Serializable]
    public class PageDto : BaseDto
    {
        [DataMember]
        public virtual int Number { get; set; }
        [DataMember]
        public virtual string Caption { get; set; }

        public PageDto()
        {
            Screens = new List<ScreenDto>();
        }

        [DataMember]
        public virtual IList<ScreenDto> Screens { get; set; }
    }
}
