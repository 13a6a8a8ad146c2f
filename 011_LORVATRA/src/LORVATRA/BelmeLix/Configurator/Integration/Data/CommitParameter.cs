/*
 * Holds a named parameter whose value can be a scalar, an array or a nested collection, with a
 * data type tag kept in step with that value. Array and collection values are set through SetValue
 * so that Type changes along with Value. Clone reads Type to decide whether the value is copied
 * through the array's or collection's own Clone or reused. Equality and hashing are left to the
 * base class.
 */
using System;
using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
	public class CommitParameter
		: Parameter, IEquatable<CommitParameter>
	{
		public CommitParameter (string name)
			: base (name) {}

		public CommitParameter (string name, string value)
			: base (name, value) {}

		public CommitParameter (string name, bool? value)
			: base (name, value) {}

		public CommitParameter (string name, decimal? value)
			: base (name, value) {}

		public CommitParameter (string name, double? value)
			: base (name, value) {}

		public CommitParameter (string name, int? value)
			: base (name, value) {}

		public CommitParameter (string name, DateTime? value)
			: base (name, value) {}

		public CommitParameter (string name, CommitParameterArray value)
			: base (name)
		{
			SetValue (value);
		}

		public CommitParameter (string name, CommitParameterCollection value)
			: base (name)
		{
			SetValue (value);
		}

		/// <summary>
		/// The cast throws if Value holds some other kind of object, so check Type before reading
		/// this.
		/// </summary>
		public CommitParameterArray ValueAsArray
		{ get { return (CommitParameterArray)Value; } }

		public CommitParameterCollection ValueAsCollection
		{ get { return (CommitParameterCollection)Value; } }

		public IEnumerable<CommitParameter> ValueAsEnumerable
		{ get { return (IEnumerable<CommitParameter>)Value; } }

		public void SetValue (CommitParameterArray value)
		{
			// The array's own Type is used, so the parameter is tagged with its array kind.
			Type = value.Type;
			Value = value;
		}

		public void SetValue (CommitParameterCollection value)
		{
			Type = DataType.Collection;
			Value = value;
		}

		public CommitParameter Clone ()
		{
			return new CommitParameter (Name)
			{
				Type = Type,
				Value = CloneValue ()
			};
		}

		private object CloneValue ()
		{
			switch (Type)
			{
				case DataType.Collection:
					return ValueAsCollection.Clone ();
				case DataType.BooleanArray:
				case DataType.StringArray:
				case DataType.NumberArray:
					return ValueAsArray.Clone ();
				// Scalar values are returned as they are, so the clone and the original share the
				// same value object.
				default:
					return Value;
			}
		}

		// Equatable
		public bool Equals (CommitParameter other)
		{ return base.Equals (other); }

		/// <summary>
		/// Objects that are not a CommitParameter become null here and are passed on to the typed
		/// Equals.
		/// </summary>
		public override bool Equals (object obj)
		{ return Equals (obj as CommitParameter); }

		public override int GetHashCode ()
		{ return base.GetHashCode (); }
	}
}
