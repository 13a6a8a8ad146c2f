using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data {
    /// <summary>
    /// List of the details
    /// </summary>
    public class DetailList : List<Detail> {

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailList" /> class.
        /// </summary>
        /// <param name="values">The values.</param>
        public DetailList(IEnumerable<Detail> values)
            : base(new List<Detail>(values)) {
        }
    }
}
