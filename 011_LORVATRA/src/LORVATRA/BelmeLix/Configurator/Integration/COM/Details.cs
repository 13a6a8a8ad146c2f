using System;
using System.Collections.Generic;
using System.Linq;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    /// <summary>
    /// Encapsulates collection of details for component.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("252FB987-9285-4946-BA8B-A6746047A530")]
    public class Details : IDetails
    {
        /// <summary>
        /// Initializes a new instance of the <see cref=" Integration.COM.Details "/> class.
        /// </summary>
        /// <param name="implementation">Implementation.</param>
        internal Details(IList<IDetail> implementation)
        {
            // The list is kept by reference, not copied, so later changes to it show up through
            // GetValues and Count.
            _Implementation = implementation;
        }

        /// <summary>
        /// The original details
        /// </summary>
        private IList<IDetail> _Implementation;

        /// <summary>
        /// Returns array of Detail 
        /// </summary>
        public IDetail[] GetValues()
        {
            // Returns a fresh array on each call, so a COM client that changes the array leaves
            // the held list unchanged.
            return _Implementation.ToArray();
        }

        /// <summary>
        /// Gets number of items in the collection 
        /// </summary>
        public int Count
        {
            get
            {
                // Read live from the wrapped list on each call.
                return _Implementation.Count;
            }
        }
    }
}
