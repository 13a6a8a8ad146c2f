using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    /// <summary>
    /// Arguments to be passed to a method for integration with a custom client.
    /// </summary>
    [Guid("9B93E18F-82E6-44d1-BC3D-1EBE2CFC4D8D"), ClassInterface(ClassInterfaceType.None), ComVisible(true), ProgId("LORVATRAHostServices.ParameterArray")]
    public class ParameterArray : IParameterArray
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterArray"/> class.
        /// </summary>
        public ParameterArray()
        {
            // Starts empty; COM clients build it up through Add.
            _Array = new List<string>();
        }

        private List<string> _Array;

        /// <summary>
        /// Adds the specified argument to the array
        /// </summary>
        /// <param name="value">The value.</param>
        public void Add(string value)
        {
            // Null entries are accepted and kept.
            _Array.Add(value);
        }

        /// <summary>
        /// Sets the specified value at a specific index
        /// </summary>
        /// <param name="index">The location of the element to set.</param>
        /// <param name="value">The value.</param>
        public void Set(int index, string value)
        {
            // The index must already exist; Set does not grow the list, and an out-of-range index
            // throws ArgumentOutOfRangeException.
            _Array[index] = value;
        }

        /// <summary>
        /// Returns all the values in the array
        /// </summary>
        /// <returns>All the values in the array.</returns>
        public string[] ToArray()
        {
            // Returns a copy, so changes to the returned array do not reach the list.
            return _Array.ToArray();
        }
    }
}
