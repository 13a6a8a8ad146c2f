using System;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2.UI
{
    /// <summary>
    /// One caption and value line shown in the detail or selection summary lists of UIData.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class Detail
    {
        [DataMember(IsRequired = true)]
        public string Caption;	// Caption of the detail element

        [DataMember(IsRequired = true)]
        public string Value; // Value of the detail element

        [DataMember(IsRequired = true)]
        public bool IsHighlighted; // Determines if the detail element is highlighted

        [DataMember(IsRequired = true)]
        public DetailElementType Type; // Type of the detail element
    }

    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class Message
    {
        [DataMember(IsRequired = true)]
        public MessageType Type; // Message type

        [DataMember(IsRequired = true)]
        public string Value; // Value for the message
    }

    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class OptionSelection
    {
        /// <summary>
        /// Identifies which screen option receives Value.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ID;

        [DataMember(IsRequired = true)]
        public string Value;
    }

    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class Page
    {
        [DataMember(IsRequired = true)]
        public string Caption;	// Caption of this Application Page

        [DataMember(IsRequired = true)]
        public bool IsVisible; // Determines if this Page should be visible in the UI

        [DataMember(IsRequired = true)]
        public Screen[] Screens; // Screens that are descendants of this Page
    }

    /// <summary>
    /// Allowed numeric interval for an option; Increment is the step between permitted values, for
    /// example Min 0, Max 10, Increment 2.5 gives 0, 2.5, 5, 7.5, 10.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class Range
    {
        [DataMember(IsRequired = true)]
        public decimal Min;
        [DataMember(IsRequired = true)]
        public decimal Max;
        [DataMember(IsRequired = true)]
        public decimal Increment;
    }

    /// <summary>
    /// A group of options shown on a page; visibility, caption, description and separator are each
    /// controlled by their own flag.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class Screen
    {
        [DataMember(IsRequired = true)]
        public bool IsVisible;			// Determines if this Screen is visible on its parent page

        [DataMember(IsRequired = true)]
        public bool ShowCaption;		// Determines if this Screen has a visible caption

        [DataMember(IsRequired = true)]
        public string Caption;			// Name of this Screen

        [DataMember(IsRequired = true)]
        public bool ShowDescription;	// Determines if this Screen has a visible description

        [DataMember(IsRequired = true)]
        public string Description;		// Description of thie Screen

        [DataMember(IsRequired = true)]
        public bool ShowSeparator;		// Determines if this Screen has a visible separator above it

        [DataMember(IsRequired = true)]
        public string ApplicationLink; // URL for opening an application that is related to this Screen

        [DataMember(IsRequired = true)]
        public string InformationLink; // URL for opening an information website that is related to this Screen

        [DataMember(IsRequired = true)]
        public string ImageLink; // Relative path for getting the image representing this Screen

        [DataMember(IsRequired = true)]
        public ScreenOption[] ScreenOptions;
    }

    /// <summary>
    /// A single input on a screen, with its current value, display hints, pinning state and either
    /// ranges or a list of selectable values.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class ScreenOption
    {
        [DataMember(IsRequired = true)]
        public string ID;

        [DataMember(IsRequired = true)]
        public string Name;

        [DataMember(IsRequired = true)]
        public string Caption;

        [DataMember(IsRequired = true)]
        public DataType Type;

        /// <summary>
        /// Raw value in the form given by Type; DisplayValue holds the formatted text for the UI.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Value;

        [DataMember(IsRequired = true)]
        public string DisplayValue;

        [DataMember(IsRequired = true)]
        public bool IsRequired;

        [DataMember(IsRequired = true)]
        public bool IsEnabled;

        [DataMember(IsRequired = true)]
        public bool IsVisible;

        [DataMember(IsRequired = true)]
        public AutoContinueMode AutoContinueMode;

        [DataMember(IsRequired = true)]
        public bool IsHighlighted;

        [DataMember(IsRequired = true)]
        public string Tooltip;

        [DataMember(IsRequired = true)]
        public string InformationMessage;

        [DataMember(IsRequired = true)]
        public string ApplicationLink; // URL for opening an application that is related to this ScreenOption

        [DataMember(IsRequired = true)]
        public string InformationLink; // URL for opening an information website that is related to this ScreenOption

        [DataMember(IsRequired = true)]
        public string DisplayType;

        [DataMember(IsRequired = true)]
        public string DisplayPrecision;

        [DataMember(IsRequired = true)]
        public string DisplayFormat;

        [DataMember(IsRequired = true)]
        public bool IsPinnable;

        [DataMember(IsRequired = true)]
        public bool IsPinnableAcross;

        [DataMember(IsRequired = true)]
        public bool IsPinned;

        [DataMember(IsRequired = true)]
        public bool IsGlobalPinned;

        [DataMember(IsRequired = true)]
        public bool IsOverridden;

        /// <summary>
        /// Decides whether this option can appear in the quick-entry list.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDisplayableInRapidEntry;

        /// <summary>
        /// Numeric limits, if any, that constrain Value.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Range[] Ranges;

        [DataMember(IsRequired = true)]
        public ScreenOptionValue[] SelectableValues;
    }


    /// <summary>
    /// One choice in a screen option's list of selectable values.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class ScreenOptionValue
    {
        /// <summary>
        /// Order 0 members are serialized ahead of CustomProperties, which has Order 1; within the
        /// same order the serializer sorts by name.
        /// </summary>
        [DataMember(IsRequired = true, Order = 0)]
        public string Value;

        [DataMember(IsRequired = true, Order = 0)]
        public string Caption;

        [DataMember(IsRequired = true, Order = 0)]
        public string ImageLink; // Relative path for getting the image representing this ScreenOption

        [DataMember(IsRequired = true, Order = 0)]
        public bool IsVisible;

        [DataMember(IsRequired = true, Order = 0)]
        public bool IsEnabled;

        [DataMember(IsRequired = true, Order = 1)]
        public CustomProperty[] CustomProperties;
    }

    /// <summary>
    /// Extra name, type and value triple attached to a selectable value.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class CustomProperty
    {
        [DataMember(IsRequired = true)]
        public string Name;

        [DataMember(IsRequired = true)]
        public DataType Type;

        [DataMember(IsRequired = true)]
        public string Value;
    }

    /// <summary>
    /// The UIData object contains the answers for a configuration.
    /// </summary>
    [DataContract(Namespace = "http://configurator.example/pcm/v2")]
    public class UIData
    {
        [DataMember(IsRequired = true)]
        public Page[] Pages; // Application pages that contain all the screens

        [DataMember(IsRequired = true)]
        public Message[] Messages; // Messages returned when the UIData was created

        [DataMember(IsRequired = true)]
        public Detail[] Details; // Detail elements

        [DataMember(IsRequired = true)]
        public Detail[] SelectionSummary; // Selection Summary elements

        [DataMember(IsRequired = true)]
        public string ImageUrl; // URL for rendering the standard image with highlights for this UIData

        /// <summary>
        /// True once the configuration run has finished, not merely paused on a screen.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsExecutionComplete;

        /// <summary>
        /// Option the UI should give focus to after this response.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string OptionToFocus;

        [DataMember(IsRequired = true)]
        public decimal ConfiguredPrice;

        /// <summary>
        /// Culture used to format the values and captions in this response.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string CultureName;

        [DataMember(IsRequired = true)]
        public bool IsPartialSaveEnabled; // has to be true when user wants to be able to call part changes before completing the model.
    }

}
