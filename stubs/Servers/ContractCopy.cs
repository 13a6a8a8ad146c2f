// Part of the stand-in configurator (module "configurator"): copies a contract object onto its twin
// of another contract version, so that one version's stand-in can answer through another's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace StandInServers
{
    public static class ContractCopy
    {
        public static T Copy<T>(object value) => (T)Copy(value, typeof(T));

        /// <summary>A contract object as its twin of the other version: members by name, enum values by member name, lists item by item.</summary>
        static object Copy(object value, Type type)
        {
            if (value == null || type.IsValueType && !type.IsEnum || type == typeof(string) || type == typeof(byte[]))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, value.ToString());
            if (type.IsArray || type.IsGenericType)
            {
                var itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = ((IEnumerable)value).Cast<object>().Select(item => Copy(item, itemType)).ToList();
                var array = Array.CreateInstance(itemType, items.Count);
                for (var i = 0; i < items.Count; i++)
                    array.SetValue(items[i], i);
                return type.IsArray ? (object)array : Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType), array);
            }
            var copy = Activator.CreateInstance(type);
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var source = value.GetType().GetField(field.Name);
                if (source != null)
                    field.SetValue(copy, Copy(source.GetValue(value), field.FieldType));
            }
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                var source = value.GetType().GetProperty(property.Name);
                if (source != null)
                    property.SetValue(copy, Copy(source.GetValue(value), property.PropertyType));
            }
            return copy;
        }
    }
}
