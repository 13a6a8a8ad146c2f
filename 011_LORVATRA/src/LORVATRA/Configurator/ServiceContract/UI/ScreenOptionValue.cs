/*
 * One selectable value for a ScreenOption, with a caption, an image link, and visible and enabled
 * flags.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class ScreenOptionValue
    {
        [DataMember]
        public string Value;
        [DataMember]
        public string Caption;
        [DataMember]
        public string ImageLink;
        [DataMember]
        public bool IsVisible;
        [DataMember]
        public bool IsEnabled;
    }
}
