using System;
using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data {
    /// <summary>
    /// List of the summary details
    /// </summary>
    public class SummaryDetailList : List<SummaryDetail>, IEquatable<SummaryDetailList> {

        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryDetailList" /> class.
        /// </summary>
        /// <param name="values">The values.</param>
        public SummaryDetailList(IEnumerable<SummaryDetail> values)
            : base(new List<SummaryDetail>(values)) {
        }

        #region IEquatable<SummaryDetailList>
        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public bool Equals(SummaryDetailList other) {
            if( ReferenceEquals(null, other) ) {
                return false;
            }
            if( ReferenceEquals(this, other) ) {
                return true;
            }

            // Check the number of items
            if( other.Count != this.Count ) {
                // Lists of different length differ. Two empty lists are equal.
                return false;
            }

            // Check each of the items
            for( int i = 0; i < this.Count; i++ ) {
                // Order matters, so the same details in a different order compare unequal. Each
                // pair is compared with Object.Equals, so two null entries match.
                if( !Object.Equals(this[i], other[i]) ) {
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
            // Any object that is not a SummaryDetailList compares unequal, including a plain
            // List<SummaryDetail> with the same items.
            return this.Equals(obj as SummaryDetailList);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode() {
            // Built from the items in order, as Equals compares them, so equal lists hash alike.
            int hash = 0;
            foreach( var item in this ) {
                hash = unchecked(hash * 31 + (item == null ? 0 : item.GetHashCode()));
            }
            return hash;
        }
        #endregion // IEquatable<SummaryDetailList>
    }
}
