/*
 * Carries one generated component to COM clients, with its report details and component attributes
 * as arrays. Ids are strings here, while the data-side Component uses a long Id and a nullable
 * long ParentId. Only this assembly can set the values.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A physical entity comprised of many details.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("6967e25b-aeb8-46e5-beb4-1cd636362616")]
    public class Component : IComponent
    {
        public string Id { get; internal set; }

        public long CfgId { get; internal set; }

        public string ParentId { get; internal set; }

        public int ComponentSequence { get; internal set; }

        public string Namespace { get; internal set; }
        
        public string ComponentName { get; internal set; }

        public string RulesetName { get; internal set; }

        public Detail[] Details { get; internal set; }

        public ComponentAttribute[] ComponentAttributes { get; internal set; }
    }
}
