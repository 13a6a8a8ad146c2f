using System;
using System.Globalization;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// A detail of the summary
    /// </summary>
    public class Detail
    {
        /// <summary>
        /// The value of the detail.
        /// </summary>
        private object _Value;

        /// <summary>
        /// Gets the value as a string
        /// </summary>
        public string ValueAsString
        {
            // Converts using the invariant culture, so numbers and dates give the same text on
            // every machine locale.
            get
            {
                return _Value == null ? null : Convert.ToString(_Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the value as a boolean
        /// </summary>
        public bool? ValueAsBoolean
        {
            get
            {
                // Throws FormatException or InvalidCastException when the stored value cannot be
                // turned into a boolean.
                return _Value == null ? default(bool?) : Convert.ToBoolean(_Value);
            }
        }

        /// <summary>
        /// Gets the value as a decimal
        /// </summary>
        public decimal? ValueAsNumber
        {
            get
            {
                // For example, a stored 12.5m comes back as 12.5; a stored boolean true converts
                // to 1.
                return _Value == null ? default(decimal?) : Convert.ToDecimal(_Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the value as a datetime
        /// </summary>
        public DateTime? ValueAsDateTime
        {
            get
            {
                // Works only for values that can convert to DateTime; a stored decimal or boolean
                // throws InvalidCastException.
                return _Value == null ? default(DateTime?) : Convert.ToDateTime(_Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns true if the value hosted is null
        /// </summary>
        public bool IsNull
        {
            get { return _Value == null; }
        }

        /// <summary>
        /// Initializes an instance of the Detail class
        /// </summary>
        /// <param name="printSequence">The print order of the detail.</param>  
        /// <param name="detailSequence">The order in the details collection that the detail is located.</param>
        /// <param name="printCode">The printable code of the detail.</param>
        /// <param name="description">The description to display with the detail.</param>
        /// <param name="type">The type of whether it's a entry, message, etc.</param>
        /// <param name="dataType">The data type of the value is being hosted (Members user passes, DataType defined here).</param>
        /// <param name="value">The value of the detail.</param>
        public Detail(int printSequence, int detailSequence, string printCode, string description, DetailType type, DataType dataType, string value)
        {
            PrintSequence = printSequence;
            PrintCode = printCode;
            Description = description;
            DetailSequence = detailSequence;
            Type = type;
            DataType = dataType;
            // The string is parsed at construction, so a badly formed value throws here rather
            // than on later reads.
            _Value = GetValueObject(dataType, value);
        }
      
        /// <summary>
        /// The order to print the detail.
        /// </summary>
        public int PrintSequence { get; private set; }

        /// <summary>
        /// The order the detail is in the details collection
        /// </summary>
        public int DetailSequence { get; private set; }

        /// <summary>
        /// The printable code of the detail.
        /// </summary>
        public string PrintCode { get; private set; }

        /// <summary>
        /// The description of the detail.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Identifies if the record is a standard entry, message, exception or error.
        /// </summary>
        public DetailType Type { get; private set; }


        /// <summary>
        /// Gets or sets the data type of the value
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// Gets the value object.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        /// <returns>Returns an object based on the data type provided</returns>
        protected static object GetValueObject(DataType type, string value)
        {
            // A null value yields a null object for every scalar type, so IsNull is then true.
            switch (type)
            {
                case DataType.Boolean:
                    {
                        // Convert.ToBoolean accepts only "True" or "False", in any letter case;
                        // text such as "1" throws FormatException.
                        return value != null ? (object)System.Convert.ToBoolean(value) : null;
                    }
                case DataType.String:
                    {
                        return value;
                    }
                case DataType.Number:
                    {
                        // Parsed with the invariant culture, so "12.5" is read as twelve and a
                        // half on every locale, and "12,5" throws FormatException.
                        return value != null ? (object)decimal.Parse(value, CultureInfo.InvariantCulture) : null;
                    }
                case DataType.DateTime:
                    {
                        return value != null ? (object)DateTime.Parse(value, CultureInfo.InvariantCulture) : null;
                    }
                case DataType.BooleanArray:
                case DataType.StringArray:
                case DataType.NumberArray:
                case DataType.Collection:
                case DataType.CollectionArray:
                case DataType.ArrayArray:
                case DataType.UnassignedArray:
                case DataType.Unassigned:
                case DataType.DateTimeArray:
                    {
                        // Array, collection and unassigned types cannot be built from one string,
                        // so these always throw.
                        throw new InvalidCastException($"Type string value \"{value}\" cannot be cast to data type {type}.");
                    }
                default:
                    {
                        // Catches enum values that match no named member.
                        throw new ArgumentOutOfRangeException("type");
                    }
            }
        }

        #region Miscellaneous Members

        /// <summary>
        /// Determines if this object is equal to another Detail object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Detail other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            // DetailSequence, Type and DataType are not compared, so two details that differ only
            // in those count as equal.
            if (PrintSequence != other.PrintSequence) return false;
            if (PrintCode != other.PrintCode) return false;
            if (Description != other.Description) return false;
            // The static object Equals compares the parsed values, so a null equals a null, and
            // 1.0 equals 1.00 as decimals.
            if (!Equals(_Value, other._Value)) return false;

            return true;
        }

        /// <summary>
        /// Returns true if the Detail object is equal to another object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as Detail);
        }

        /// <summary>
        /// Gets the hash code for this Detail.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the members Equals compares, so equal details hash alike.
            return PrintSequence.GetHashCode()
                   ^ (PrintCode == null ? 0 : PrintCode.GetHashCode())
                   ^ (Description == null ? 0 : Description.GetHashCode())
                   ^ (_Value == null ? 0 : _Value.GetHashCode());
        }

        #endregion
    }
}
