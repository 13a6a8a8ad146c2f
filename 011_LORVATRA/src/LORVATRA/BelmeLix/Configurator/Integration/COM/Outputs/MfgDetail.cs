/*
 * Groups the attributes of one comment entry under a BOM component for COM clients. BomComponentId
 * names the owner, and Attributes stays null unless the filling code assigns it.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// Represents all the comment details for a material.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("CBAA133B-EB70-494D-8517-E73174137693")]
    public class MfgDetail : IMfgDetail
    {
        public string Id { get; internal set; }

        public string BomComponentId { get; internal set; }

        public string CommentNo { get; internal set; }

        public Attribute[] Attributes { get; internal set; }
    }
}
