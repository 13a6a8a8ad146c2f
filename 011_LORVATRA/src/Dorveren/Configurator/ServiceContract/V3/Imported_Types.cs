/*
 * Declares plain data-contract classes for the configurator service. InputParameters is built from
 * an Application, part, mode, header ids and parameter arrays. ConfigurationSummary holds a result
 * with commit parameters, detail rows and culture formatting data. The classes hold no logic, and
 * DataContractSerializer reads and writes their public fields and properties by name. Almost every
 * member is marked IsRequired=true, so a message that leaves out one of those elements fails to
 * deserialize, while the few optional members keep their default values when absent. Parameter is
 * the shared base of CommitParameter and IntegrationParameter, and its members are written before
 * theirs.
 */
namespace  Dorveren.Configurator.ServiceContract.V3 {

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class Application {
        
        /// <summary>
        /// Both members are required, so a missing element rejects the whole message, but an
        /// element sent as nil still deserializes to null because EmitDefaultValue is left at its
        /// default.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Instance;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class Parameter {
        
        /// <summary>
        /// No Order is set, so members are written in alphabetical order (IsNull, Name,
        /// SimpleValue, Type), and subclass members follow after these.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DataType Type;
        
        /// <summary>
        /// IsNull travels apart from SimpleValue, so a null parameter can be told apart from one
        /// whose text is empty. Being a bool it is always written, as false when never set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsNull;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SimpleValue;
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class CommitParameter : Parameter {
        
        /// <summary>
        /// The array holds the same type, so commit parameters can nest children to any depth. The
        /// element is required but may be sent as nil, which gives a null array rather than an
        /// empty one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CommitParameter[] ValueElements;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class ConfigurationSummary {
        
        /// <summary>
        /// HeaderId, DetailId and VariantKey have counterparts inside InputParameters (its
        /// HeaderDetail and VariantKey). The class holds both copies and checks nothing about
        /// whether they agree.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string HeaderId;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string DetailId;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Message;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string VariantKey;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ConfigurationResult Result;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public InputParameters InputParameters;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CommitParameter[] CommitParameters;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SummaryDetail[] SummaryDetails;
        
        /// <summary>
        /// Pricing and order rows share the Detail type and keep the array order as received;
        /// nothing here sorts them by PrintSequence or DetailSequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Detail[] PricingDetails;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Detail[] OrderDetails;
        
        /// <summary>
        /// ProofingDetails and Content are the summary's only optional members. A message without
        /// either still deserializes and leaves the field null, so readers have to handle null as
        /// well as an empty array.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public Detail[] ProofingDetails;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public string[] Content;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class CultureInfo {
        
        /// <summary>
        /// All three members are required, so a culture is sent with its full number and date
        /// formatting data, not by name alone. This type is separate from
        /// System.Globalization.CultureInfo and has no behaviour.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public NumberFormatInfo NumberFormat;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DateTimeFormatInfo DateTimeFormat;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class NumberFormatInfo {
        
        /// <summary>
        /// Member names match the properties of System.Globalization.NumberFormatInfo, but here
        /// each value is a bare field. Pattern and substitution settings travel as plain ints, and
        /// nothing checks their ranges.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CurrencyDecimalDigits;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CurrencyDecimalSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CurrencyGroupSeparator;
        
        /// <summary>
        /// Group sizes follow the .NET form: {3} groups 1234567 as 1,234,567, and {3,2} groups it
        /// as 12,34,567. A nil element gives a null array.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int[] CurrencyGroupSizes;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CurrencyNegativePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CurrencyPositivePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CurrencySymbol;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int DigitSubstitution;
        
        /// <summary>
        /// IsReadOnly is carried as data only; setting it makes no field of this class read-only.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsReadOnly;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string NaNSymbol;
        
        /// <summary>
        /// A string array with no length check, although .NET expects exactly ten native digits
        /// here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] NativeDigits;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string NegativeInfinitySymbol;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string NegativeSign;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int NumberDecimalDigits;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string NumberDecimalSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string NumberGroupSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int[] NumberGroupSizes;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int NumberNegativePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int PercentDecimalDigits;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PercentDecimalSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PercentGroupSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int PercentNegativePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int PercentPositivePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int[] PercentGroupSizes;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PercentSymbol;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PerMilleSymbol;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PositiveInfinitySymbol;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PositiveSign;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v2")]
    public partial class DateTimeFormatInfo {
        
        /// <summary>
        /// Unlike the v3 types around it, this contract is declared in the v2 namespace. Its
        /// elements are qualified with that namespace on the wire, and the peer must use the same
        /// one for it to deserialize.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] AbbreviatedDayNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] AbbreviatedMonthGenitiveNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] AbbreviatedMonthNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string AMDesignator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Calendar Calendar;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CalendarWeekRule;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string DateSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] DayNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int FirstDayOfWeek;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FullDateTimePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsReadOnly;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LongDatePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LongTimePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string MonthDayPattern;
        
        /// <summary>
        /// The genitive month arrays are kept apart from MonthNames and AbbreviatedMonthNames; .NET
        /// uses the genitive forms when a day number stands beside the month.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] MonthGenitiveNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] MonthNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string NativeCalendarName;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PMDesignator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string RFC1123Pattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ShortDatePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] ShortestDayNames;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ShortTimePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SortableDateTimePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string TimeSeparator;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string UniversalSortableDateTimePattern;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string YearMonthPattern;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v2")]
    public partial class Calendar {
        
        /// <summary>
        /// The algorithm, calendar type and eras are plain ints, and the supported range travels as
        /// two strings, so turning them back into dates is left to the reader of this contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int AlgorithmType;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CalendarType;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int[] Eras;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string MinSupportedDateTime;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string MaxSupportedDateTime;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsReadOnly;
        
        /// <summary>
        /// In .NET this bounds two-digit year expansion: with 2029, "29" reads as 2029 and "30" as
        /// 1930.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TwoDigitYearMax;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class Detail {
        
        /// <summary>
        /// The value travels as text in SimpleValue next to a DataType member. Unlike Parameter
        /// there is no IsNull flag, so a null value can only be sent as a nil SimpleValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int PrintSequence;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int DetailSequence;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PrintCode;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Description;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DetailType Type;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DataType DataType;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SimpleValue;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class HeaderDetail {
        
        /// <summary>
        /// A pair of string ids; InputParameters holds two of these, HeaderDetail and
        /// SourceHeaderDetail, and both are required.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string HeaderId;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string DetailId;
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class InputParameters {
        
        /// <summary>
        /// Every member is required, including both arrays, so a caller with no integration
        /// parameters or rapid options still has to send those elements, either empty or nil.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Application Application;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Part Part;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ConfigurationMode Mode;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Profile;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public HeaderDetail HeaderDetail;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public HeaderDetail SourceHeaderDetail;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string VariantKey;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public IntegrationParameter[] IntegrationParameters;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public RapidOption[] RapidOptions;
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class IntegrationParameter : Parameter {
        
        /// <summary>
        /// An auto-property, which the serializer handles like the fields. Because it is optional,
        /// a message without it deserializes with false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public bool IsJsonObject {get; set;}
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class IntegrationTemplateAttribute {
        
        /// <summary>
        /// Only Name and DataType are required. Description and DefaultValue may be absent and then
        /// stay null, and DefaultValue is text whatever DataType says.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public string Description {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DataType DataType {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public string DefaultValue {get; set;}
    }

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://dorveren.com/pcm/v3")]
    public partial class MfgTemplateAttribute {
        
        /// <summary>
        /// Same shape as IntegrationTemplateAttribute plus a required IsRequired flag. That flag is
        /// data for consumers and has nothing to do with the IsRequired setting on the DataMember
        /// attributes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public string Description {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DataType DataType {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsRequired {get; set;}
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=false)]
        public string DefaultValue {get; set;}
    }
}
