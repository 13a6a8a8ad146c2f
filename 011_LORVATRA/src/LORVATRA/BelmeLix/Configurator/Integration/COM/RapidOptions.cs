/*
 * Holds an ordered list of named option values for COM callers, storing each value as text with
 * its data type. Unlike IntegrationParameters, the Add methods never look up existing names, so
 * adding the same name twice keeps both entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [ComVisible(true)]
    [Guid("6120379F-F37F-489a-8B7E-5197CC96C589")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RapidOptions : IRapidOptions
    {
        IList<RapidOption> _Impl;

        internal RapidOptions()
        {
            _Impl = new List<RapidOption>();
        }

        public IRapidOption[] GetValues()
        {
            // Returns a new array on each call, so replacing its elements leaves the stored list
            // unchanged.
            return _Impl.ToArray();
        }

        public void AddNumber(string name, double value)
        {
            // The number is formatted with the current culture, and AddBoolean stores "True" or
            // "False".
            _Impl.Add(new RapidOption { Name = name, Value = value.ToString(), Type = ConfigurationDataType.Number });
        }
        
        public void AddString(string name, string value)
        {
            _Impl.Add(new RapidOption { Name = name, Value = value, Type = ConfigurationDataType.String});
        }
        
        public void AddBoolean(string name, bool value)
        {
            _Impl.Add(new RapidOption { Name = name, Value = value.ToString(), Type = ConfigurationDataType.Boolean });
        }
        
        public void Remove(string name)
        {
            // Removes only the first entry with a matching name, and does nothing when the name is
            // missing.
            var rep = _Impl.FirstOrDefault(i => i.Name == name);

            if (rep != null)
            {
                _Impl.Remove(rep);
            }
        }

        public bool Contains(string name)
        {
            var rep = _Impl.FirstOrDefault(i => i.Name == name);

            return rep != null;
        }

        public int Count
        {
            get { return _Impl.Count; }
        }

        public void Clear()
        {
            _Impl.Clear();
        }
    }
}
