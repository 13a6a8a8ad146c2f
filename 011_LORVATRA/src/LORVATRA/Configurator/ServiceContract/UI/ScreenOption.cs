/*
 * One input on a UI screen, carrying its ID, caption, DataType and current string Value. It also
 * holds flags for required, enabled, visible, highlighted, pinned and overridden states, a tooltip
 * and messages, display settings, and the allowed Ranges and SelectableValues.
 */
using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract.UI
{
    [DataContract]
    public class ScreenOption
    {
        [DataMember]
        public string ID;
        [DataMember]
        public string Caption;
        [DataMember]
        public DataType Type;
        [DataMember]
        public string Value;
        [DataMember]
        public bool IsRequired;
        [DataMember]
        public bool IsEnabled;
        [DataMember]
        public bool IsVisible;
        [DataMember]
        public AutoContinueMode AutoContinueMode;
        [DataMember]
        public bool IsHighlighted;
        [DataMember]
        public string Tooltip;
        [DataMember]
        public string InformationMessage;
        [DataMember]
        public string ApplicationLink;
        [DataMember]
        public string InformationLink;
        [DataMember]
        public string DisplayType;
        /// <summary>
        /// DisplayPrecision and DisplayFormat are strings rather than numbers, so any parsing
        /// happens outside this class.
        /// </summary>
        [DataMember]
        public string DisplayPrecision;
        [DataMember]
        public string DisplayFormat;
        [DataMember]
        public bool IsPinnable;
        [DataMember]
        public bool IsPinnableAcross;
        [DataMember]
        public bool IsPinned;
        [DataMember]
        public bool IsGlobalPinned;
        [DataMember]
        public bool IsOverridden;
        /// <summary>
        /// Both arrays default to null, because no constructor creates them.
        /// </summary>
        [DataMember]
        public Range[] Ranges;
        [DataMember]
        public ScreenOptionValue[] SelectableValues;
    }
}
