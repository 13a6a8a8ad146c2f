/*
 * Defines contract types that carry a culture's number and date formatting as plain data.
 * CultureInfo holds a NumberFormatInfo and a DateTimeFormatInfo, and the DateTimeFormatInfo holds
 * a Calendar. Their simple names match types in System.Globalization, so inside this namespace
 * those names resolve to these classes unless the code qualifies them. Nothing here converts to or
 * from the framework types. Every member is required, so a payload that lacks an element at any
 * level of the nesting fails deserialization as a whole.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "CultureInfo", Namespace = "http://dorveren.com/pcm/v2")]
    public class CultureInfo
    {
        /// <summary>
        /// Name is only a string, and nothing in this type checks that it names a known culture.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true)]
        public string Name;

        [DataMember(Name = "NumberFormat", IsRequired = true)]
        public NumberFormatInfo NumberFormat;

        [DataMember(Name = "DateTimeFormat", IsRequired = true)]
        public DateTimeFormatInfo DateTimeFormat;
    }

    /// <summary>
    /// Holds currency, number and percent formatting as separate groups of digits, separators,
    /// group sizes, symbols and pattern numbers. The pattern and substitution members are plain
    /// ints that this type does not range-check.
    /// </summary>
    [DataContract(Name = "NumberFormatInfo", Namespace = "http://dorveren.com/pcm/v2")]
    public class NumberFormatInfo
    {
        [DataMember(Name = "CurrencyDecimalDigits", IsRequired = true)]
        public int CurrencyDecimalDigits;

        [DataMember(Name = "CurrencyDecimalSeparator", IsRequired = true)]
        public string CurrencyDecimalSeparator;

        [DataMember(Name = "CurrencyGroupSeparator", IsRequired = true)]
        public string CurrencyGroupSeparator;

        /// <summary>
        /// Group sizes travel as an int array whose length and contents are not checked here. An
        /// empty array is accepted as long as the element is present.
        /// </summary>
        [DataMember(Name = "CurrencyGroupSizes", IsRequired = true)]
        public int[] CurrencyGroupSizes;

        [DataMember(Name = "CurrencyNegativePattern", IsRequired = true)]
        public int CurrencyNegativePattern;

        [DataMember(Name = "CurrencyPositivePattern", IsRequired = true)]
        public int CurrencyPositivePattern;

        [DataMember(Name = "CurrencySymbol", IsRequired = true)]
        public string CurrencySymbol;

        [DataMember(Name = "DigitSubstitution", IsRequired = true)]
        public int DigitSubstitution;

        /// <summary>
        /// IsReadOnly is only a transmitted flag. The public fields of this class stay writable
        /// whatever its value.
        /// </summary>
        [DataMember(Name = "IsReadOnly", IsRequired = true)]
        public bool IsReadOnly;

        [DataMember(Name = "NaNSymbol", IsRequired = true)]
        public string NaNSymbol;

        /// <summary>
        /// NativeDigits is a string array, and this type does not fix its length.
        /// </summary>
        [DataMember(Name = "NativeDigits", IsRequired = true)]
        public string[] NativeDigits;

        [DataMember(Name = "NegativeInfinitySymbol", IsRequired = true)]
        public string NegativeInfinitySymbol;

        [DataMember(Name = "NegativeSign", IsRequired = true)]
        public string NegativeSign;

        [DataMember(Name = "NumberDecimalDigits", IsRequired = true)]
        public int NumberDecimalDigits;

        [DataMember(Name = "NumberDecimalSeparator", IsRequired = true)]
        public string NumberDecimalSeparator;

        [DataMember(Name = "NumberGroupSeparator", IsRequired = true)]
        public string NumberGroupSeparator;

        [DataMember(Name = "NumberGroupSizes", IsRequired = true)]
        public int[] NumberGroupSizes;

        [DataMember(Name = "NumberNegativePattern", IsRequired = true)]
        public int NumberNegativePattern;

        [DataMember(Name = "PercentDecimalDigits", IsRequired = true)]
        public int PercentDecimalDigits;

        [DataMember(Name = "PercentDecimalSeparator", IsRequired = true)]
        public string PercentDecimalSeparator;

        [DataMember(Name = "PercentGroupSeparator", IsRequired = true)]
        public string PercentGroupSeparator;

        [DataMember(Name = "PercentNegativePattern", IsRequired = true)]
        public int PercentNegativePattern;

        [DataMember(Name = "PercentPositivePattern", IsRequired = true)]
        public int PercentPositivePattern;

        [DataMember(Name = "PercentGroupSizes", IsRequired = true)]
        public int[] PercentGroupSizes;

        [DataMember(Name = "PercentSymbol", IsRequired = true)]
        public string PercentSymbol;

        [DataMember(Name = "PerMilleSymbol", IsRequired = true)]
        public string PerMilleSymbol;

        [DataMember(Name = "PositiveInfinitySymbol", IsRequired = true)]
        public string PositiveInfinitySymbol;

        [DataMember(Name = "PositiveSign", IsRequired = true)]
        public string PositiveSign;
    }

    /// <summary>
    /// Carries day and month names, AM and PM designators, separators and date and time pattern
    /// strings, plus the calendar they belong to. The patterns travel as text and are neither
    /// parsed nor validated here.
    /// </summary>
    [DataContract(Name = "DateTimeFormatInfo", Namespace = "http://dorveren.com/pcm/v2")]
    public class DateTimeFormatInfo
    {
        /// <summary>
        /// The name arrays (day, month, genitive and shortest names) have no length check, so a
        /// payload with too few entries still deserializes.
        /// </summary>
        [DataMember(Name = "AbbreviatedDayNames", IsRequired = true)]
        public string[] AbbreviatedDayNames;

        [DataMember(Name = "AbbreviatedMonthGenitiveNames", IsRequired = true)]
        public string[] AbbreviatedMonthGenitiveNames;

        [DataMember(Name = "AbbreviatedMonthNames", IsRequired = true)]
        public string[] AbbreviatedMonthNames;

        [DataMember(Name = "AMDesignator", IsRequired = true)]
        public string AMDesignator;

        /// <summary>
        /// Calendar is required, so a DateTimeFormatInfo without a Calendar element fails to
        /// deserialize even when all its other members are present.
        /// </summary>
        [DataMember(Name = "Calendar", IsRequired = true)]
        public Calendar Calendar;

        /// <summary>
        /// CalendarWeekRule and FirstDayOfWeek are plain ints rather than enums, so any integer
        /// round-trips unchanged.
        /// </summary>
        [DataMember(Name = "CalendarWeekRule", IsRequired = true)]
        public int CalendarWeekRule;

        [DataMember(Name = "DateSeparator", IsRequired = true)]
        public string DateSeparator;

        [DataMember(Name = "DayNames", IsRequired = true)]
        public string[] DayNames;

        [DataMember(Name = "FirstDayOfWeek", IsRequired = true)]
        public int FirstDayOfWeek;

        [DataMember(Name = "FullDateTimePattern", IsRequired = true)]
        public string FullDateTimePattern;

        [DataMember(Name = "IsReadOnly", IsRequired = true)]
        public bool IsReadOnly;

        [DataMember(Name = "LongDatePattern", IsRequired = true)]
        public string LongDatePattern;

        [DataMember(Name = "LongTimePattern", IsRequired = true)]
        public string LongTimePattern;

        [DataMember(Name = "MonthDayPattern", IsRequired = true)]
        public string MonthDayPattern;

        [DataMember(Name = "MonthGenitiveNames", IsRequired = true)]
        public string[] MonthGenitiveNames;

        [DataMember(Name = "MonthNames", IsRequired = true)]
        public string[] MonthNames;

        [DataMember(Name = "NativeCalendarName", IsRequired = true)]
        public string NativeCalendarName;

        [DataMember(Name = "PMDesignator", IsRequired = true)]
        public string PMDesignator;

        [DataMember(Name = "RFC1123Pattern", IsRequired = true)]
        public string RFC1123Pattern;

        [DataMember(Name = "ShortDatePattern", IsRequired = true)]
        public string ShortDatePattern;

        [DataMember(Name = "ShortestDayNames", IsRequired = true)]
        public string[] ShortestDayNames;

        [DataMember(Name = "ShortTimePattern", IsRequired = true)]
        public string ShortTimePattern;

        [DataMember(Name = "SortableDateTimePattern", IsRequired = true)]
        public string SortableDateTimePattern;

        [DataMember(Name = "TimeSeparator", IsRequired = true)]
        public string TimeSeparator;

        [DataMember(Name = "UniversalSortableDateTimePattern", IsRequired = true)]
        public string UniversalSortableDateTimePattern;

        [DataMember(Name = "YearMonthPattern", IsRequired = true)]
        public string YearMonthPattern;
    }

    /// <summary>
    /// Describes a calendar's type codes, eras and supported range. The range bounds are strings,
    /// so whoever fills them sets their date format, not this type.
    /// </summary>
    [DataContract(Name = "Calendar", Namespace = "http://dorveren.com/pcm/v2")]
    public class Calendar
    {
        [DataMember(Name = "AlgorithmType", IsRequired = true)]
        public int AlgorithmType;

        [DataMember(Name = "CalendarType", IsRequired = true)]
        public int CalendarType;

        [DataMember(Name = "Eras", IsRequired = true)]
        public int[] Eras;

        [DataMember(Name = "MinSupportedDateTime", IsRequired = true)]
        public string MinSupportedDateTime;

        [DataMember(Name = "MaxSupportedDateTime", IsRequired = true)]
        public string MaxSupportedDateTime;

        [DataMember(Name = "IsReadOnly", IsRequired = true)]
        public bool IsReadOnly;

        /// <summary>
        /// TwoDigitYearMax is a plain int with no range check here.
        /// </summary>
        [DataMember(Name = "TwoDigitYearMax", IsRequired = true)]
        public int TwoDigitYearMax;
    }
}
