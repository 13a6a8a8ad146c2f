/*
 * Holds one name/value pair returned by a commit, together with its data type. The internal
 * constructor fills it and it is read-only afterwards. ClassInterfaceType.None exposes it to COM
 * only through ICommitParameter, and TypeAsInt gives the type's integer value.
 */
using System;
using System.Runtime.InteropServices;
using LORVATRA.BelmeLix.Configurator.Integration.Data;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM
{
    [ComVisible(true)]
    [Guid("44AAF159-1CB4-42fe-A086-4E26EE58396C")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CommitParameter : ICommitParameter
    {
        internal CommitParameter(string name, string value,  ConfigurationDataType dataType)
        {
            Name = name;
            Value = value;
            Type = dataType;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public ConfigurationDataType Type { get; private set; }

        public int TypeAsInt { get { return (int)Type; } }
    }
}
