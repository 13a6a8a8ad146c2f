using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    /// <summary>
    /// Encapsulates a collection of content.
    /// </summary>
    [Guid("832A1A11-5784-4edf-AF3D-49610E3747B8"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class Content : IContent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Content"/> class.
        /// </summary>
        /// <param name="implementation">The implementation.</param>
        internal Content(IEnumerable<string> implementation)
        {
            // The sequence is held as given; if it is lazy, it is enumerated again on every
            // GetValues or Count call.
            _Implementation = implementation;
        }

        private readonly IEnumerable<string> _Implementation;

        /// <summary>
        /// Returns the array of values.
        /// </summary>
        /// <returns>The array of values</returns>
        public string[] GetValues()
        {
            // Each call enumerates the source again and copies it into a new array.
            return _Implementation.ToArray();
        }

        /// <summary>
        /// Gets number of items in the collection
        /// </summary>
        /// <value> The count.</value>
        public int Count
        {
            get
            {
                // Count() walks the whole sequence unless it is a collection, so each call can
                // cost a full enumeration.
                return _Implementation.Count();
            }
        }
    }
}
