using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// Represents physical operation that should be perfomed in order for the material to consume the component.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("661AFC72-B0E6-44DE-BA5F-4AFD46D5CBE5")]
    public class Operation : IOperation
    {
        public string Id { get; internal set; }

        /// <summary>
        /// The Id of the BOM component this operation belongs to; the member name is used as it
        /// stands.
        /// </summary>
        public string BomComponenetId { get; internal set; }

        /// <summary>
        /// The operation number is kept as text.
        /// </summary>
        public string OperationNo { get; internal set; }

        public Attribute[] Attributes { get; internal set; }

        public WorkInstruction[] WorkInstructions { get; internal set; }
    }
}
