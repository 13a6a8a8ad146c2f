/*
 * Converts an integer to a member of enum T, and throws InvalidOperationException when T does not
 * define the value. For example, 7 fails for an enum whose values are 0 to 2.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    [ComVisible(false)]
    public static class EnumUtilities
    {
        public static T ParseEnum<T>(int value)
        {
            Type t = typeof(T);

            if (!Enum.IsDefined(t, value))
            {
                throw new InvalidOperationException(string.Format("Specified value of {0} for {1} is not valid.", value, t));
            }

            return (T)Enum.ToObject(t, value);
        }
    }
}
