using System;
using System.Globalization;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{

    /// <summary>
    /// Generic Class representing a parameter.
    /// </summary>
	public abstract class Parameter
	{
        /// <summary>
        /// The cast name of the parameter from the configuration
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The .NET Datatype to which the configuration's value should be converted.
        /// </summary>
        public DataType Type { get; protected set; }
		
        /// <summary>
        /// The raw value the parameter is set to.
        /// </summary>
		protected object Value;

        /// <summary>
        /// Indicates if the parameter is null
        /// </summary>
        public bool IsNull { get { return Value == null; } }

        #region construction
        /// <summary>
        /// A parameter with no value starts as a null String.
        /// </summary>
        protected Parameter(string name)
		{
		    Name = name;
            Type = DataType.String;
            Value = null;
		}

        /// <summary>
        /// Stores the value as given without checking it against datatype, so the ValueAs getters
        /// may throw on a mismatch.
        /// </summary>
        protected Parameter(string name, DataType datatype, object value)
        {
            Name = name;
            Type = datatype;
            Value = value;
        }

        protected Parameter(string name, string value)
        {
            this.Name = name;
            SetValue(value);
        }

        protected Parameter(string name, bool? value)
        {
            this.Name = name;
            SetValue(value);
        }

        protected Parameter(string name, decimal? value)
        {
            this.Name = name;
            SetValue(value);
        }

        protected Parameter(string name, double? value)
        {
            this.Name = name;
            SetValue(value);
        }

        protected Parameter(string name, int? value)
        {
            this.Name = name;
            SetValue(value);
        }

        protected Parameter(string name, DateTime? value)
        {
            this.Name = name;
            SetValue(value);
        }
        #endregion

        #region SetValue
        public void SetValue(string value)
        {
            Type = DataType.String;
            Value = value;
        }

        public void SetValue(bool? value)
        {
            Type = DataType.Boolean;
            Value = value;
        }

        public void SetValue(decimal? value)
        {
            Type = DataType.Number;
            Value = value;
        }

        /// <summary>
        /// Doubles and ints are held as decimal, so Equals treats 2 and 2.0 alike; a null input
        /// stays null.
        /// </summary>
        public void SetValue(double? value)
        {
            Type = DataType.Number;
            // Convert.ToDecimal throws OverflowException for a double outside decimal range, NaN
            // or infinity.
            Value = value == null ? null : (object)Convert.ToDecimal(value);
        }

        public void SetValue(int? value)
        {
            Type = DataType.Number;
            Value = value == null ? null : (object)Convert.ToDecimal(value);
        }

        public void SetValue(DateTime? value)
        {
            Type = DataType.DateTime;
            Value = value;
        }
        #endregion

        #region GetValue

        public string ValueAsString
        {
            // Every ValueAs getter returns null when the value is null; otherwise the Convert call
            // may throw FormatException or InvalidCastException if the stored type does not
            // convert. The text is invariant, as the service contracts carry it, so 1.5 is "1.5"
            // on every host.
            get { return Value != null ? Convert.ToString(Value, CultureInfo.InvariantCulture) : null; }
        }

        public bool? ValueAsBool
        {
            get { return Value != null ? Convert.ToBoolean(Value) : (bool?)null; }
        }

        public decimal? ValueAsDecimal
        {
            get { return Value != null ? Convert.ToDecimal(Value) : (decimal?)null; }
        }

        public double? ValueAsDouble
        {
            get { return Value != null ? Convert.ToDouble(Value) : (double?)null; }
        }

        public int? ValueAsInt
        {
            get { return Value != null ? Convert.ToInt32(Value) : (int?)null; }
        }

        public DateTime? ValueAsDateTime
        {
            get { return Value != null ? Convert.ToDateTime(Value) : (DateTime?)null; }
        }

        #endregion

		protected bool Equals(Parameter other)
		{
            if (other == null) return false;

            if (ReferenceEquals(other, this)) return true;

		    // Names compare case-insensitively, while values use object equality, so a decimal and
		    // a string holding the same digits are not equal.
		    if (!string.Equals(Name, other.Name, StringComparison.InvariantCultureIgnoreCase)) return false;

            if (!Equals(Value, other.Value)) return false;

            return true;
		}

        /// <summary>
        /// Hashes the name without case and the value, as Equals compares them.
        /// </summary>
        public override int GetHashCode()
        {
            return (Name == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(Name)) ^ (Value == null ? 0 : Value.GetHashCode());
        }
	}
}
