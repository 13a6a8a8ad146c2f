using System;
using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data {
    /// <summary>
    /// Collection of parameters indexed by their name
    /// </summary>
    public class IntegrationParameterCollection : Dictionary<string, IntegrationParameter>, IEquatable<IntegrationParameterCollection> {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegrationParameterCollection" /> class.
        /// </summary>
        public IntegrationParameterCollection()
            : this(null) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegrationParameterCollection" /> class.
        /// </summary>
        /// <param name="values">The default set of parameters.</param>
        public IntegrationParameterCollection(IEnumerable<IntegrationParameter> values)
            : base(StringComparer.OrdinalIgnoreCase) {
            // Add all of the initial values
            if( values != null ) {
                // Names are keyed ignoring case. A repeated name, even one differing only in case,
                // throws ArgumentException, and a null parameter throws when its Name is read.
                foreach (var param in values) {
                    this.Add(param.Name, param);
                }
            }
        }
        #endregion // Constructors

        #region IEquatable<IntegrationParameterCollection>
        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public bool Equals(IntegrationParameterCollection other) {
            // Fall back to standard dictionary check
            return base.Equals(other);
        }

        /// <summary>
        /// Equals the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if Equals, <c>false</c> otherwise..</returns>
        public override bool Equals(Object obj) {
            // Dictionary does not override Equals, so equality here is by reference. Two
            // collections holding equal parameters compare unequal.
            return this.Equals(obj as IntegrationParameterCollection);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode() {
            // Fall back to standard dictionary check
            return base.GetHashCode();
        }
        #endregion // IEquatable<IntegrationParameterCollection>

        /// <summary>
        /// Create a copy of the current instance (cloning the parameters).
        /// </summary>
        /// <returns>IntegrationParameterCollection.</returns>
        public IntegrationParameterCollection Clone() {
            // Built through the constructor that accepts null, then filled with each parameter's
            // Clone() result, keyed by its Name.
            IntegrationParameterCollection clone = new IntegrationParameterCollection(null);
            foreach( var param in this.Values ) {
                clone.Add(param.Name, param.Clone());
            }
            return clone;
        }

        #region Add
        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        public void Add(string name) {
            // Adds a parameter that has a name but no value. Like every Add overload, it throws if
            // the name is already present, ignoring case. Use SetValue to update an existing
            // entry.
            base.Add(name, new IntegrationParameter(name));
        }

        /// <summary>
        /// Adds the json object.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void AddJsonObject(string name, string value) {
            // Same as the string overload, except that the parameter is flagged IsJsonObject.
            base.Add(name, new IntegrationParameter(name, value){IsJsonObject = true});
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void Add(string name, string value) {
            base.Add(name, new IntegrationParameter(name, value));
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public void Add(string name, bool? value) {
            base.Add(name, new IntegrationParameter(name, value));
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void Add(string name, decimal? value) {
            base.Add(name, new IntegrationParameter(name, value));
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void Add(string name, double? value) {
            base.Add(name, new IntegrationParameter(name, value));
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void Add(string name, int? value) {
            base.Add(name, new IntegrationParameter(name, value));
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="datatype">The datatype.</param>
        /// <param name="value">The value.</param>
        public void Add(string name, DataType datatype, Object value) {
            // Only this overload lets the caller state the DataType explicitly.
            base.Add(name, new IntegrationParameter(name, datatype, value));
        }

        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void Add(string name, DateTime? value) {
            base.Add(name, new IntegrationParameter(name, value));
        }

        /// <summary>
        /// Creates and add the integration parameter
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>IntegrationParameter.</returns>
        private IntegrationParameter GetOrCreate(string name) {
            IntegrationParameter retval;
            // Name matching ignores case, so looking up "width" finds an existing "Width" entry
            // and keeps its original key.
            if (!this.TryGetValue(name, out retval)) {
                // Add a default value (it has no value, but it was requested)
                retval = new IntegrationParameter(name);
                // The new entry stays in the collection even though it has no value yet. The
                // caller sets the value on the returned instance.
                base.Add(name, retval);
            }
            return retval;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, string value) {
            // Unlike Add, SetValue does not throw for a name that already exists. It creates the
            // entry when the name is missing and otherwise changes the stored parameter in place.
            GetOrCreate(name).SetValue(value);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public void SetValue(string name, bool? value) {
            GetOrCreate(name).SetValue(value);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, decimal? value) {
            GetOrCreate(name).SetValue(value);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, double? value) {
            GetOrCreate(name).SetValue(value);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, int? value) {
            GetOrCreate(name).SetValue(value);
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, DateTime? value) {
            GetOrCreate(name).SetValue(value);
        }
        #endregion // Add

        /// <summary>
        /// Adds a range of the integration parameters.
        /// </summary>
        /// <param name="integrationParameters">The integration parameters.</param>
        public void AddRange(IEnumerable<IntegrationParameter> integrationParameters) {
            // A null sequence is a no-op rather than an error.
            if( integrationParameters == null ) {
                return;
            }

            // Add each of the parameters
            foreach( var integrationParameter in integrationParameters ) {
                // Only add the value if it does not already exist
                if( !this.ContainsKey(integrationParameter.Name) ) {
                    // Existing names win. An incoming parameter whose name is already present,
                    // ignoring case, is dropped without replacing anything. This includes a later
                    // parameter with the same name in the same sequence.
                    base.Add(integrationParameter.Name, integrationParameter);
                }
            }
        }
    }
}
