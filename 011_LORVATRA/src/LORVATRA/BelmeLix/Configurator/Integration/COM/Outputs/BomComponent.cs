/*
 * Holds one bill-of-materials entry for COM clients, with its attributes, operations and MfgDetail
 * records as nested arrays. All setters are internal, so only this assembly fills it, and
 * ClassInterfaceType.None leaves IBomComponent as the surface COM sees.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A setup component that can be associated with a parent setup component.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("99EE7344-CF1A-4BDF-A593-A36F8A781FA6")]
    public class BomComponent : IBomComponent
    {
        public string Id { get; internal set; }

        public string ParentId { get; internal set; }

        public long CfgId { get; internal set; } 

        public string ComponentName { get; internal set; }

        public string ConsumedOperationId { get; internal set; }

        public string ConsumedOperationNo { get; internal set; }

        public bool IsComponent { get; internal set; }

        /// <summary>
        /// There is no constructor, so this and the other arrays stay null unless the filling code
        /// assigns them.
        /// </summary>
        public Attribute[] Attributes { get; internal set; }

        public Operation[] Operations { get; internal set; }

        public MfgDetail[] MfgDetails { get; internal set; }
    }
}
