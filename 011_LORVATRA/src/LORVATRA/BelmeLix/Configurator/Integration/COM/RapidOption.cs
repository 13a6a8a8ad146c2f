/*
 * Holds one named option value and its data type, and COM callers can set both. TypeAsInt sets the
 * type from an integer through EnumUtilities.ParseEnum, which throws InvalidOperationException for
 * any undefined value.
 */
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [Guid("9BF85218-A98C-42c4-BBE8-5DB4CE98B6BD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RapidOption : IRapidOption
    {
        ConfigurationDataType _Type;

        internal RapidOption() {}
        
        public string Name { get; set; }
        public string Value { get; set; }

        public ConfigurationDataType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public int TypeAsInt
        {
            get { return (int) _Type; }
            set { _Type = EnumUtilities.ParseEnum<ConfigurationDataType>(value); }
        }
    }
}
