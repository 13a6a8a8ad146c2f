using System;
using System.Collections.Generic;
using System.Linq;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data {
    /// <summary>
    /// A collection of commit parameters that can be serialized as an array.
    /// </summary>
    public class CommitParameterArray : List<CommitParameter>, IEquatable<CommitParameterArray> {
        /// <summary>
        /// Gets or sets the element type.
        /// </summary>
        /// <value>The element type.</value>
        public DataType ElementType { get; private set; }

        /// <summary>
        /// Gets or sets the array type.
        /// </summary>
        /// <value>The type.</value>
        public DataType Type { get; private set; }

        /// <summary>
        /// Elements are copied first and only then checked, so a mismatched element throws
        /// InvalidCastException and no instance is returned. A null values argument makes the base
        /// constructor throw ArgumentNullException.
        /// </summary>
        public CommitParameterArray(DataType type, IEnumerable<CommitParameter> values) : base(values) {
            // Either a scalar or an array type is accepted. Number and NumberArray both give
            // ElementType Number and Type NumberArray.
            this.ElementType = GetElementType(type);
            this.Type = GetArrayType(type);
            // Ensure the types match
            foreach( var value in this ) {
                // Every element must carry exactly the element type. An empty sequence passes with
                // nothing to check. A null element throws when its Type is read.
                EnsureType(this.ElementType, value);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>CommitParameterArray.</returns>
        public CommitParameterArray Clone() {
            // Passing ElementType is enough, because GetArrayType maps it back to the same array
            // type.
            return new CommitParameterArray(this.ElementType, this.Select(elem => elem.Clone()));
        }

        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public bool Equals(CommitParameterArray other) {
            // Equal when the array type and the elements, in order, are equal.
            return other != null && this.Type == other.Type && this.SequenceEqual(other);
        }

        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public override bool Equals(Object obj) {
            return this.Equals(obj as CommitParameterArray);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode() {
            return (int)this.Type ^ this.Count;
        }

        private static void EnsureType(DataType expectedType, CommitParameter element) {
            if( element.Type != expectedType ) {
                throw new InvalidCastException(String.Format("Array of type {0} cannot have elements of type {1}", expectedType, element.Type));
            }
        }

        /// <summary>
        /// Maps a scalar or array type to its scalar. Any other DataType throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static DataType GetElementType(DataType type) {
            switch( type) {
                case DataType.Boolean:
                    return DataType.Boolean;
                case DataType.BooleanArray:
                    return DataType.Boolean;
                case DataType.String:
                    return DataType.String;
                case DataType.StringArray:
                    return DataType.String;
                case DataType.Number:
                    return DataType.Number;
                case DataType.NumberArray:
                    return DataType.Number;
                default:
                    throw new ArgumentOutOfRangeException("type", type + " is not a valid data type for arrays or array elements.");
            }
        }

        /// <summary>
        /// Maps the other way: String and StringArray both give StringArray, and any other DataType
        /// throws.
        /// </summary>
        internal static DataType GetArrayType(DataType type) {
            switch (type) {
                case DataType.Boolean:
                    return DataType.BooleanArray;
                case DataType.BooleanArray:
                    return DataType.BooleanArray;
                case DataType.String:
                    return DataType.StringArray;
                case DataType.StringArray:
                    return DataType.StringArray;
                case DataType.Number:
                    return DataType.NumberArray;
                case DataType.NumberArray:
                    return DataType.NumberArray;
                default:
                    throw new ArgumentOutOfRangeException("type", type + " is not a valid data type for arrays or array elements.");
            }
        }
    }
}
