using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
	/// <summary>
	/// Contains data for a detail
	/// </summary>
	[Guid("1F04664F-6473-4e22-8056-579129F185F6"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class Detail : IDetail
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Detail"/> class.
		/// </summary>
		/// <param name="printsequence">The print order.</param>
		/// <param name="detailsequence">The detail order.</param>
		/// <param name="printcode">The printable code.</param>
		/// <param name="description">The description.</param>
		/// <param name="detailType">Identifies if the detail is a standard detail, a message, an exception or an error.</param>
		/// <param name="type">The type.</param>
		/// <param name="value">The value.</param>
		internal Detail(int printsequence, int detailsequence, string printcode, string description, DetailType detailType, ConfigurationDataType type, string value)
		{
			// All values are fixed here; the setters are private, so a COM client sees a read-only
			// snapshot.
			PrintSequence = printsequence;
			DetailSequence = detailsequence;
			PrintCode = printcode;
			Description = description;
			this.DetailType = detailType;
			Type = type;
			Value = value;
		}

		/// <summary>
		/// The order to print the detail
		/// </summary>
		public int PrintSequence { get; private set; }

		/// <summary>
		/// The order in the details collection
		/// </summary>
		public int DetailSequence { get; private set; }

		/// <summary>
		/// The printable code for the detail
		/// </summary>
		public string PrintCode { get; private set; }

		/// <summary>
		/// The description of the detail
		/// </summary>
		public string Description { get; private set; }

		/// <summary>
		/// Intentifies if the record is a standard detail, a message, an exception or an error.
		/// </summary>
		public DetailType DetailType { get; private set; }

		/// <summary>
		/// The data type of the Value
		/// </summary>
		public ConfigurationDataType Type { get; private set; }

		/// <summary>
		/// The value associated with the detail.
		/// </summary>
		public string Value { get; private set; }

		/// <summary>
		/// Gets the detail type as an integer.
		/// </summary>
		public int DetailTypeAsInt
		{
			// The integer forms are there for COM clients that cannot use the .NET enum types
			// directly; their values follow the enum's underlying numbers.
			get { return (int)DetailType; }
		}

		/// <summary>
		/// Gets the type as an integer.
		/// </summary>
		public int TypeAsInt
		{
			// Same numeric value as Type, exposed as a plain int.
			get { return (int)Type; }
		}

	}
}
