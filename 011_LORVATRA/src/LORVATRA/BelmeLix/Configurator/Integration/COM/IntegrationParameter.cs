/*
 * Holds one named integration value with its data type. The internal constructor fixes the name
 * and type, while Value stays writable so IntegrationParameters can update an existing entry in
 * place.
 */
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("ABA8183F-5505-4ab1-A28F-DBAB409D75B3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class IntegrationParameter : IIntegrationParameter
    {
        internal IntegrationParameter(string name, string value, ConfigurationDataType type)
        {
            Type = type;
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; set; }

        public ConfigurationDataType Type { get; private set; }

        public int TypeAsInt { get { return (int)Type; } }
    }
}
