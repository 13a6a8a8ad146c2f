/*
 * Sorts each DataType value into single values or values that hold elements, so callers can tell
 * arrays and collections apart from scalars.
 */
using System;
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Collection of extension methods for the DataType enumeration
    /// </summary>
    public static class DataTypeExtensions
    {

        /// <summary>
        /// Collection counts as having elements, as do all array kinds, while Unassigned counts as
        /// a scalar.
        /// </summary>
        public static Boolean HasElements(this DataType type)
        {
            switch (type)
            {
                case DataType.Boolean:
                case DataType.String:
                case DataType.Number:
                case DataType.DateTime:
                case DataType.Unassigned:
                    return false;
                case DataType.BooleanArray:
                case DataType.StringArray:
                case DataType.NumberArray:
                case DataType.Collection:
                case DataType.CollectionArray:
                case DataType.ArrayArray:
                case DataType.UnassignedArray:
                case DataType.DateTimeArray:
                    return true;
                default:
                    // Any other value, such as an integer cast to DataType, throws rather than
                    // being treated as a scalar.
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
