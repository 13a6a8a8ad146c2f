using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// An attribute associated to an operation, instruction, or bom detail.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("C4DA15EB-BFEC-4E05-B8CC-1AAD07F620DA")]
    public class Attribute : IAttribute
    {
        public string Id { get; internal set; }

        /// <summary>
        /// The Id of the owning operation, instruction or BOM entry.
        /// </summary>
        public string ParentId { get; internal set; }

        public string Name { get; internal set; }

        /// <summary>
        /// The value is typed through its own Type member.
        /// </summary>
        public AttributeValue Value { get; internal set; }
    }
}
