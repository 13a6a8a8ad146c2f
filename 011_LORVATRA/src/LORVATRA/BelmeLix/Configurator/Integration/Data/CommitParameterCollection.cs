using System;
using System.Collections.Generic;
using System.Linq;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Collection for building CommitParameters
    /// </summary>
    public class CommitParameterCollection : Dictionary<string, CommitParameter>, IEquatable<CommitParameterCollection>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommitParameterCollection" /> class.
        /// </summary>
        /// <param name="values">The values.</param>
        public CommitParameterCollection(IEnumerable<CommitParameter> values) : base(StringComparer.OrdinalIgnoreCase) {
            // Add the values from the initializer
            if( values != null ) {
                // Names are keyed ignoring case, so "Width" and "width" collide. A repeated name
                // throws from Dictionary.Add, and so does a null name.
                foreach( var value in values ) {
                    this.Add(value.Name, value);
                }
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>CommitParameterCollection.</returns>
        public CommitParameterCollection Clone() {
            CommitParameterCollection clone = new CommitParameterCollection(null);
            foreach( var value in this.Values ) {
                // Each entry is keyed by the parameter's Name and holds the result of that
                // parameter's Clone().
                clone.Add(value.Name, value.Clone());
            }
            return clone;
        }

        #region IEquatable<CommitParameterCollection>
        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public bool Equals(CommitParameterCollection other) {
            if( ReferenceEquals(null, other) ) {
                return false;
            }
            if( ReferenceEquals(this, other) ) {
                return true;
            }

            // Check the counts
            if( other.Count != this.Count ) {
                return false;
            }

            // Check each of the values
            foreach( var kvp in this ) {
                // The lookup uses the other collection's comparer, which ignores case when it was
                // built through this constructor.
                if( !other.ContainsKey(kvp.Key) ) { 
                    return false;
                }

                // Object.Equals treats two null values as equal and otherwise defers to the
                // parameter's own Equals.
                if( !Object.Equals(other[kvp.Key], kvp.Value) ) {
                    return false;
                }
             }

            return true;
        }

        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public override bool Equals(Object obj) {
            return this.Equals(obj as CommitParameterCollection);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode() {
            // Built from the names alone, ignoring case as the keys do, so equal collections hash alike.
            return this.Keys.Aggregate(this.Count, (hash, name) => hash ^ StringComparer.OrdinalIgnoreCase.GetHashCode(name));
        }
        #endregion // IEquatable<CommitParameterCollection>
    }
}
