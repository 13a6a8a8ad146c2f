using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs
{
    /// <summary>
    /// A generic collection of attributes.
    /// </summary>
    public class AttributeCollection : IList<Attribute>
    {   
        /// <summary>
        /// A generic means of getting the attribute's value in a stongly type fashion without have to check for the data type.
        /// </summary>
        /// <typeparam name="T">The data type of the value to convert into.</typeparam>
        /// <param name="attributeName">The attribute name to pull out the value.</param>
        /// <returns>The value of the converted object of the attribute's value.</returns>
        public T GetAttributeOrDefault<T>(string attributeName)
        {
            // Also serves as the result when the attribute is missing, is null, or fails to
            // convert.
            var defaultValue = default(T);
            
            // Names are compared by exact, case-sensitive match; SingleOrDefault throws
            // InvalidOperationException when two attributes share the same name.
            var attributeWithName = _innerList.SingleOrDefault(x => x.Name == attributeName);
            // Value is not checked for null, so an attribute with no Value object throws
            // NullReferenceException here.
            if (attributeWithName == null || attributeWithName.Value.IsNull)
            {
                return defaultValue;
            }
            try
            {
                // Types are chosen by their short name, a nullable T by that of its underlying type;
                // any T not listed falls through to the string cast, which throws
                // InvalidCastException unless T is string or object.
                switch ((Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)).Name.ToLowerInvariant())
                {
                    case "decimal":
                        defaultValue = (T)(object)attributeWithName.Value.ValueAsDecimal.Value;
                        break;
                    case "int32":
                        // Convert.ToInt32 rounds a decimal to the nearest even integer, so 2.5
                        // becomes 2 and 3.5 becomes 4.
                        defaultValue = (T)(object)attributeWithName.Value.ValueAsInt.Value;
                        break;
                    case "boolean":
                        defaultValue = (T)(object)attributeWithName.Value.ValueAsBool.Value;
                        break;
                    case "double":
                        defaultValue = (T)(object)attributeWithName.Value.ValueAsDouble.Value;
                        break;
                    case "datetime":
                        defaultValue = (T)(object)attributeWithName.Value.ValueAsDateTime.Value;
                        break;
                    default:
                        defaultValue = (T)(object)attributeWithName.Value.ValueAsString;
                        break;
                }
            }
            catch (FormatException) //There is a  format mismatch of the attribute value and the requested type. Use default of T.
            {
                // Only FormatException is caught; InvalidCastException and OverflowException still
                // reach the caller.
                defaultValue = default(T);
            }
            return defaultValue;
        }

        #region IList Implementation

        public AttributeCollection(IList<Attribute> innerList)
        {
            // Wraps the given list without copying it; every change through this collection goes
            // straight to that list.
            _innerList = innerList;
        }

        public IEnumerator<Attribute> GetEnumerator()
        {
            return _innerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(Attribute item)
        {
            _innerList.Add(item);
        }

        public void Clear()
        {
            _innerList.Clear();
        }

        public bool Contains(Attribute item)
        {
            return _innerList.Contains(item);
        }

        public void CopyTo(Attribute[] array, int arrayIndex)
        {
            _innerList.CopyTo(array, arrayIndex);
        }

        public bool Remove(Attribute item)
        {
            return _innerList.Remove(item);
        }

        public int Count
        {
            get { return _innerList.Count; }
        }

        public bool IsReadOnly
        {
            // The wrapped list decides whether it is read-only; a fixed-size array makes Add
            // throw.
            get { return _innerList.IsReadOnly; }
        }

        public int IndexOf(Attribute item)
        {
            return _innerList.IndexOf(item);
        }

        public void Insert(int index, Attribute item)
        {
            _innerList.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _innerList.RemoveAt(index);
        }

        public Attribute this[int index]
        {
            get { return _innerList[index]; }
            set { _innerList[index] = value; }
        }

        /// <summary>
        /// Inner generic collection.
        /// </summary>
        private readonly IList<Attribute> _innerList;
        #endregion
    }
}
