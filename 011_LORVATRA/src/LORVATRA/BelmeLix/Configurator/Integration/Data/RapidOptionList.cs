/*
 * Keeps rapid options keyed by name, ignoring case, so each name appears at most once. The typed
 * Add overloads check the name and reject duplicates. They then turn the value into a string
 * tagged with a DataType before storing it. AddRange takes options that are already built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public class RapidOptionList : KeyedCollection<string, RapidOption>
    {
        public RapidOptionList()
            : base(System.StringComparer.OrdinalIgnoreCase)
        { }

        public void Add(string name, decimal value)
        {
            EnsureNameNotNull(name);
            EnsureNameDoesntExist(name);
            // Invariant culture fixes the decimal point, so 2.5m is stored as "2.5" even under a
            // culture that writes "2,5".
            Add(new RapidOption(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture), DataType.Number));
        }

        public void Add(string name, string value)
        {
            EnsureNameNotNull(name);
            EnsureNameDoesntExist(name);
            Add(new RapidOption(name, value, DataType.String));
        }

        public void Add(string name, bool value)
        {
            EnsureNameNotNull(name);
            EnsureNameDoesntExist(name);
            // bool.ToString yields "True" or "False".
            Add(new RapidOption(name, value.ToString(), DataType.Boolean));
        }

        public void Add(string name, DataType datatype, object value)
        {
            EnsureNameNotNull(name);
            EnsureNameDoesntExist(name);
            Add(new RapidOption(name, value.ToString(), datatype));
        }

        protected override string GetKeyForItem(RapidOption item)
        {
            return item.Name;
        }

        private void EnsureNameDoesntExist(string name)
        {
            // The lookup uses the case-insensitive comparer, so adding "Width" after "WIDTH"
            // throws.
            if (Contains(name))
                throw new ArgumentException(String.Format("Cannot add {0} as a rapid option.  This option already exists.", name));
        }

        private void EnsureNameNotNull(string name)
        {
            // An empty name is rejected too, with ArgumentNullException rather than
            // ArgumentException.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name", "Cannot add a rapid option that does not have a name.");
        }

        public void AddRange(IEnumerable<RapidOption> rapidOptions)
        {
            // Uses the base Add, so the name checks above are skipped; KeyedCollection still
            // throws ArgumentException on a duplicate key, and items added before it stay in the
            // list.
            foreach (var rapidOption in rapidOptions)
                Add(rapidOption);
        }
    }
}
