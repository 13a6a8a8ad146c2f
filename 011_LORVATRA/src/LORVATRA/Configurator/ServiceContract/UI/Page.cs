/*
 * A captioned page that may be hidden and that holds an array of Screen objects.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class Page
    {
        [DataMember]
        public string Caption;
        [DataMember]
        public bool IsVisible;
        [DataMember]
        public Screen[] Screens;
    }
}
