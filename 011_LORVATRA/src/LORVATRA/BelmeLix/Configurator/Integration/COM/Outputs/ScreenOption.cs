/*
 * Holds one option as shown on a screen for COM clients: visibility and lock flags, print code,
 * caption, value description, sequence and data type, plus ScreenId and ComponentAttributeId.
 * Every setter is internal, so COM callers can only read it.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// An attribute for a configurator service option as displayed on a screen.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("44A6DBBB-9450-4EF5-B1BD-D19AB794285B")]
    public class ScreenOption : IScreenOption
    {
        public string Id { get; internal set; }

        public string ScreenId { get; internal set; }

        public bool Visible { get; internal set; }

        public bool Locked { get; internal set; }

        public string PrintCode { get; internal set; }

        public ConfigurationDataType DataType { get; internal set; }

        public string Caption { get; internal set; }

        public string ValueDescription { get; internal set; }

        public int Sequence { get; internal set; }

        public string ComponentAttributeId { get; internal set; }
    }
}
