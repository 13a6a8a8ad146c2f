using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A step to be performed as a part of an operation.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("7B8F3DEF-4B73-49DD-B025-7F716226B438")]
    public class WorkInstruction : IWorkInstruction
    {
        public string Id { get; internal set; }

        /// <summary>
        /// The Id of the operation this instruction is part of.
        /// </summary>
        public string OperationId { get; internal set; }

        /// <summary>
        /// The instruction number is kept as text.
        /// </summary>
        public string InstructionNo { get; internal set; }

        public Attribute[] Attributes { get; internal set; }
    }
}
