using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// Contains a value of any data type
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("cdc30152-2998-48b3-b662-fe2a007f0bf0")]
    public class AttributeValue : IAttributeValue
    {
        /// <summary>
        /// The value is carried as its string form, so the typed value is rebuilt from Value and
        /// Type on the COM side.
        /// </summary>
        internal AttributeValue(global::LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.AttributeValue attributeValue)
        {
            Value = attributeValue.ValueAsString;
            // A plain numeric cast between two different enums; it holds only while their members
            // have the same numbers.
            Type = (LORVATRA.BelmeLix.Configurator.Integration.COM.ConfigurationDataType) attributeValue.Type;
        }

        /// <summary>
        /// Gets and sets the value of the attribute.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Gets and sets the data type of the attribute.
        /// </summary>
        public ConfigurationDataType Type { get; private set; }

        /// <summary>
        /// Gets the type as an integer.
        /// </summary>
        public int TypeAsInt { get { return (int)Type; } }
    }
}
