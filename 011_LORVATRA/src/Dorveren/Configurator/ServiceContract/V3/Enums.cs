using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V3
{
    /// <summary>
    /// V3 uses its own namespace, so these types can exist alongside the V2 types of the same name
    /// without clashing on the wire.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
    public enum ConfigurationMode
    {
        [EnumMember]
        InteractiveRuleset,
        [EnumMember]
        PostConfigurationRuleset,
        [EnumMember]
        Constraints
    }


    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
    public enum ConfigurationResult
    {
        [EnumMember]
        Success,
        [EnumMember]
        Error,
        [EnumMember]
        FatalError,
        [EnumMember]
        PartialSave,
        [EnumMember]
        Cancel,
        [EnumMember]
        Queued,
        [EnumMember]
        Processing
    }

    /// <summary>
    /// The first eight members match V2 DataType by name and in the same order. The remaining five
    /// exist only in V3.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
    public enum DataType
    {
        [EnumMember]
        String,
        [EnumMember]
        Number,
        [EnumMember]
        Boolean,
        [EnumMember]
        DateTime,
        [EnumMember]
        StringArray,
        [EnumMember]
        NumberArray,
        [EnumMember]
        BooleanArray,
        [EnumMember]
        Collection,
        [EnumMember]
        CollectionArray,
        [EnumMember]
        ArrayArray,
        [EnumMember]
        UnassignedArray,
        [EnumMember]
        Unassigned,
        [EnumMember]
        DateTimeArray
    }

    /// <summary>
    /// Same members as V2 DetailType, but in the V3 namespace, so the two types are not
    /// interchangeable when serialized.
    /// </summary>
    [DataContract(Namespace = "http://dorveren.com/pcm/v3")]
    public enum DetailType
    {
        [EnumMember]
        Summary,
        [EnumMember]
        Pricing,
        [EnumMember]
        Order,
        [EnumMember]
        Proofing
    }        
}
