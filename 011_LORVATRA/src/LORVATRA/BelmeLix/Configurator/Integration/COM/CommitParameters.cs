/*
 * Wraps a list of commit parameters for COM callers, with lookup by name, a count and a full array
 * copy. The list is stored as it was passed, not copied. Later changes the creator makes to it
 * therefore show through Count, GetValues and the lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BB30949B-4CD7-4c2d-BF97-3E9351431F93")]
    [ComVisible(true)]
    public class CommitParameters : ICommitParameters
    {
        private IList<ICommitParameter> _Implementation;

        /// <summary>
        /// Internal constructor, the constructor is only intended to initialized through the service.
        /// </summary>
        /// <param name="implementation"></param>
        internal CommitParameters(IList<ICommitParameter> implementation)
        {
           _Implementation = implementation;
        }

        /// <summary>
        /// Returns the OutputSystemValues assciated with the commit.
        /// </summary>
        /// <returns></returns>
        public ICommitParameter[] GetValues()
        {
            // ToArray builds a new array on each call, so a caller that edits the array does not
            // change the stored list.
            return _Implementation.ToArray();
        }

        public ICommitParameter GetValue(string name)
        {
            // Names match case-sensitively, and the first match wins when a name appears twice. A
            // missing name throws instead of returning null.
            var result = _Implementation.FirstOrDefault(v => v.Name == name);

            if (result == null)
            {
                throw new InvalidOperationException(string.Format("OutputSystemValue: {0} was not returned by the configuration.", name));
            }

            return result;
        }

        public int Count
        {
            get
            {
                return _Implementation.Count;
            }
        }

        public bool Contains(string name)
        {
            var result = _Implementation.FirstOrDefault(v => v.Name == name);
            return result != null;
        }
    }
}
