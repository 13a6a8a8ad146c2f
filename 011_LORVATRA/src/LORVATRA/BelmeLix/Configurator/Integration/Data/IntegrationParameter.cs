using System;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Parameter that adds only the IsJsonObject flag. Equality and hashing are left wholly to
    /// Parameter, so two instances compare by whatever the base compares.
    /// </summary>
    public class IntegrationParameter : Parameter, IEquatable<IntegrationParameter>
    {
        public IntegrationParameter(string name)
            : base(name)
        {
        }

        public IntegrationParameter(string name, string value)
            : base(name, value)
        {
        }

        public IntegrationParameter(string name, bool? value)
            : base(name, value)
        {
        }

        public IntegrationParameter(string name, decimal? value)
            : base(name, value)
        {
        }

        public IntegrationParameter(string name, double? value)
            : base(name, value)
        {
        }

        public IntegrationParameter(string name, int? value)
            : base(name, value)
        {
        }

        public IntegrationParameter(string name, DateTime? value)
            : base(name, value)
        {
        }

        /// <summary>
        /// Lets the caller give the data type explicitly for a value held as a plain object.
        /// </summary>
        public IntegrationParameter(string name, DataType datatype, object value)
            : base(name, datatype, value)
        {
        }

        /// <summary>
        /// Determines whether or not the value represents a JSON-serialized string of a complex 
        /// object.
        /// </summary>
        public bool IsJsonObject { get; set; }

        #region Equality
        /// <summary>
        /// Determines whether or not this <see cref="IntegrationParameter"/> equals another
        /// <see cref="IntegrationParameter"/>.
        /// </summary>
        /// <param name="other">
        /// The <see cref="IntegrationParameter"/> with which to compare.
        /// </param>
        /// <returns>
        /// A value indicating whether or not the two instances are equal.
        /// </returns>
        public bool Equals(IntegrationParameter other)
        {
            // Equality is defined entirely by the base comparison, and IsJsonObject takes no part
            // in it.
            return base.Equals(other);
        }

        /// <summary>
        /// Creates a copy of this <see cref="IntegrationParameter"/> instance.
        /// </summary>
        /// <returns>
        /// A new, copied instance of the current <see cref="IntegrationParameter"/> instance.
        /// </returns>
        public IntegrationParameter Clone()
        {
            // Type is copied explicitly so the copy keeps the source's data type rather than
            // whatever the name-only constructor leaves; IsJsonObject too, so a JSON object stays one.
            return new IntegrationParameter(Name)
                       {
                           Type = Type,
                           Value = Value,
                           IsJsonObject = IsJsonObject
                       };
        }

        /// <summary>
        /// Determines whether or not this <see cref="IntegrationParameter"/> equals another
        /// <see cref="object"/>.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="object"/> with which to compare.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the two are equal; otherwise <see langword="false"/>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A non-IntegrationParameter argument becomes null here, so the outcome rests on how
            // the typed overload treats null.
            return Equals(obj as IntegrationParameter);
        }

        /// <summary>
        /// Gets the hash code of this <see cref="IntegrationParameter"/> instance.
        /// </summary>
        /// <returns>
        /// An hash code of the instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Kept in step with Equals because both defer to the base, so equal instances hash
            // alike.
            return base.GetHashCode();
        }
        #endregion
    }
}
