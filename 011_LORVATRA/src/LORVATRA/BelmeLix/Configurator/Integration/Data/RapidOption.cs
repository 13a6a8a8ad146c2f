using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Only this assembly can create instances, because the constructor is internal. Outside code
    /// cannot change them, because the setters are private. Equality covers Name, Value and Type
    /// together.
    /// </summary>
    public class RapidOption : IEquatable<RapidOption>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RapidOption"/> class.
        /// </summary>
        /// <param name="name">
        /// The name of the <see cref="RapidOption"/>.
        /// </param>
        /// <param name="value">
        /// The value of the <see cref="RapidOption"/>
        /// </param>
        /// <param name="dataType">
        /// The datatype of the <see cref="RapidOption"/>.
        /// </param>
        internal RapidOption(string name, string value, DataType dataType)
        {
            Name = name;
            Value = value;
            Type = dataType;
        }
        #endregion

        #region Properties
        public string Name { get; private set; }

        public string Value { get; private set; }

        public DataType Type { get; private set; }

        public int TypeAsInt
        {
            // Casts the DataType enum to its underlying integer value.
            get { return (int)Type; }
        }
        #endregion

        #region Equality
        /// <summary>
        /// Determines whether or not the current instance of the <see cref="RapidOption"/> class
        /// is equal to another <see cref="RapidOption"/>.
        /// </summary>
        /// <param name="other">
        /// The <see cref="RapidOption"/> with which to compare the current instance.
        /// </param>
        /// <returns>
        /// A value indicating whether or not the two instances are equal.
        /// </returns>
        public bool Equals(RapidOption other)
        {
            // Also catches a failed cast passed on from Equals(object).
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // String == compares by content, so two null names or two null values count as equal.
            return Name == other.Name && Value == other.Value && Type == other.Type;
        }

        /// <summary>
        /// Determines whether or not the current instance of the <see cref="RapidOption"/> class
        /// is equal to another <see cref="object"/>.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="object"/> with which to compare.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the two are equal; otherwise <see langword="false"/>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as RapidOption);
        }

        /// <summary>
        /// Gets the hash code of this <see cref="RapidOption"/> instance.
        /// </summary>
        /// <returns>
        /// An hash code of the instance.
        /// </returns>
        public override int GetHashCode()
        {
            // XOR of the three hashes, so equal instances always yield equal hashes; a null Name or
            // Value hashes as 0, as Equals accepts nulls.
            return (Name == null ? 0 : Name.GetHashCode()) ^ (Value == null ? 0 : Value.GetHashCode()) ^ Type.GetHashCode();
        }

        /// <summary>
        /// Creates a copy of this <see cref="RapidOption"/> instance.
        /// </summary>
        /// <returns>
        /// A new, copied instance of the current <see cref="RapidOption"/> instance.
        /// </returns>
        public RapidOption Clone()
        {
            // A field-for-field copy is enough because the strings and the enum cannot be changed
            // in place.
            return new RapidOption(Name, Value, Type);
        }
        #endregion
    }
}
