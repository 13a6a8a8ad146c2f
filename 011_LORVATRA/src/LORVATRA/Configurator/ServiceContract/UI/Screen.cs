/*
 * One UI screen with visibility, caption, description and separator flags, three link strings and
 * an array of ScreenOption objects.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class Screen
    {
        [DataMember]
        public bool IsVisible;
        [DataMember]
        public bool ShowCaption;
        [DataMember]
        public string Caption;
        [DataMember]
        public bool ShowDescription;
        [DataMember]
        public string Description;
        [DataMember]
        public bool ShowSeparator;
        [DataMember]
        public string ApplicationLink;
        [DataMember]
        public string InformationLink;
        [DataMember]
        public string ImageLink;
        /// <summary>
        /// An array that stays null unless the sender sets it, since the class has no constructor.
        /// </summary>
        [DataMember]
        public ScreenOption[] ScreenOptions;
    }
}
