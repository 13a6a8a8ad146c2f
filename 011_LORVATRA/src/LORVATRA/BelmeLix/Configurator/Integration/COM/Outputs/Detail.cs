/*
 * Describes one line of the configuration report for COM clients, tied to its component by
 * ComponentId. PrintSequence is a string here, unlike the int used by the other Detail types.
 * Value carries the text together with its data type.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A detail visible on the configuration report.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("14B13DB5-BB78-4BCA-BC93-59F2330C5ED3")]
    public class Detail : IDetail
    {
        public string Id { get; internal set; }

        public string ComponentId { get; internal set; }

        public DetailType Type { get; internal set; }
        
        public int DetailSequence { get; internal set; }

        public string PrintSequence { get; internal set; }

        public string PrintCode { get; internal set; }

        public string Description { get; internal set; }

        public AttributeValue Value { get; internal set; }
        
        public string ReferenceVariable { get; internal set; }

        public bool Visible { get; internal set; }
    }
}
