using System;
using System.Globalization;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs
{
    /// <summary>
    /// Contains a value of any data type
    /// </summary>
    [Serializable]
    public class AttributeValue
    {
        /// <summary>
        /// Gets and sets the data type of the value.
        /// </summary>
        public DataType Type { get; protected internal set; }

       /// <summary>
       /// Gets and sets the value of the attribute.
       /// </summary>
        public object Value { get; protected internal set; }

        /// <summary>
        /// Gets if the value is null or not
        /// </summary>
        public bool IsNull { get { return Value == null; } }

       /// <summary>
       /// Initializes an instance of the AttributeValue class
       /// </summary>
       /// <param name="dataType">The data type of the value.</param>
       /// <param name="value">The value of the attribute.</param>
       public AttributeValue(DataType dataType, string value)
        {
            // The string is stored unparsed even when the type is Number or Boolean; the typed
            // getters convert it on each read.
            Type = dataType;
            Value = value;
        }

       /// <summary>
       /// Sets value to a string and its type to string.
       /// </summary>
       /// <param name="value">The string value to set.</param>
        public void SetValue(string value)
        {
            // Each setter replaces both the type and the value together, so the two always match.
            Type = DataType.String;
            Value = value;
        }

       /// <summary>
       /// Sets value to a bool and its type to bool.
       /// </summary>
       /// <param name="value">The bool value to set.</param>
        public void SetValue(bool? value)
        {
            Type = DataType.Boolean;
            // A null bool is stored as null, which makes IsNull true while Type stays Boolean.
            Value = value;
        }

       /// <summary>
       /// Sets value to a decimal and its type to number.
       /// </summary>
       /// <param name="value">The decimal value to set.</param>
        public void SetValue(decimal? value)
        {
            Type = DataType.Number;
            Value = value;
        }

       /// <summary>
       /// Sets value to a double and its type to number.
       /// </summary>
       /// <param name="value">The double value to set.</param>
        public void SetValue(double? value)
        {
            Type = DataType.Number;
            // A null double stays null, as in the bool and DateTime setters.
            Value = value == null ? null : (object)Convert.ToDecimal(value);
        }

        /// <summary>
        /// Sets value to an int and its type to number.
        /// </summary>
        /// <param name="value">The integer value to set.</param>
        public void SetValue(int? value)
        {
            Type = DataType.Number;
            // A null int? stays null too.
            Value = value == null ? null : (object)Convert.ToDecimal(value);
        }

        /// <summary>
        /// Sets value to a DateTime and its type to DateTime.
        /// </summary>
        /// <param name="value">The DateTime value to set.</param>
        public void SetValue(DateTime? value)
        {
            Type = DataType.DateTime;
            Value = value;
        }

        /// <summary>
        /// Returns a string representation of the value.
        /// </summary>
        public string ValueAsString
        {
            get
            {
                // Uses the current culture, so a stored 12.5m can come out as "12,5" on some
                // locales.
                return Value != null ? Convert.ToString(Value) : null;
            }
        }

        /// <summary>
        /// Returns a boolean representation of the value.
        /// </summary>
        public bool? ValueAsBool
        {
            get
            {
                // A stored string must read "True" or "False"; anything else throws
                // FormatException.
                return Value != null ? Convert.ToBoolean(Value) : (bool?)null;
            }
        }

        /// <summary>
        /// Returns a decimal representation of the value.
        /// </summary>
        public decimal? ValueAsDecimal
        {
            get
            {
                // A stored string is parsed with the invariant culture, so "12.5" reads the same
                // on every locale.
                return Value != null ? Convert.ToDecimal(Value, CultureInfo.InvariantCulture) : (decimal?)null;
            }
        }

        /// <summary>
        /// Returns a double representation of the value.
        /// </summary>
        public double? ValueAsDouble
        {
            get
            {
                return Value != null ? Convert.ToDouble(Value, CultureInfo.InvariantCulture) : (double?)null;

            }
        }

        /// <summary>
        /// Returns an integer representation of the value.
        /// </summary>
        public int? ValueAsInt
        {
            get
            {
                // Decimals are rounded to the nearest even integer, and values beyond the Int32
                // range throw OverflowException.
                return Value != null ? Convert.ToInt32(Value) : (int?)null;
            }
        }

        /// <summary>
        /// Returns a DateTime representation of the value.
        /// </summary>
        public DateTime? ValueAsDateTime
        {
            get
            {
                // Only string or DateTime values convert; a stored decimal or boolean throws
                // InvalidCastException.
                return Value != null ? Convert.ToDateTime(Value) : (DateTime?)null;
            }
        }
    }
}
