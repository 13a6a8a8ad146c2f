using System;
using System.Collections.Generic;
using System.Linq;

namespace LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs
{
    /// <summary>
    /// A physical entity comprised of many details.
    /// </summary>
    [Serializable]
    public class Component
    {
        /// <summary>
        /// Initializes an instance of the Component class. 
        /// </summary>
        public Component()
        {
            // Starts both collections empty so that details and attributes can be added straight
            // away.
            Details = new List<Detail>();
            ComponentAttributes = new List<ComponentAttribute>();
        }

        /// <summary>
        /// Encapsulates the unique identifier of the component.
        /// </summary>
        public long Id { get; internal set; }

        /// <summary>
        /// Encapsulates the unique identifier of the parent component (top-level components will not have a parent id).
        /// </summary>
        public long? ParentId { get; internal set; }

        /// <summary>
        /// Encapsulates the order of generation of the component. 
        /// </summary>
        public int ComponentSequence { get; internal set; }

        /// <summary>
        /// Encapsulates the namespace from which the component was generated.
        /// </summary>
        public string Namespace { get; internal set; }

        /// <summary>
        /// Encapsulates the name of the component.
        /// </summary>
        public string ComponentName { get; internal set; }

        /// <summary>
        /// Encapsulates the ruleset name used to generate this component.
        /// </summary>
        public string RulesetName { get; internal set; }

        /// <summary>
        /// Encapsulates the collection of details relevant to the component.
        /// </summary>
        public IList<Detail> Details { get; internal set; }

        /// <summary>
        /// Encapsulates the collections of generic metadata describing the component.
        /// </summary>
        public IList<ComponentAttribute> ComponentAttributes { get; internal set; }
    }
}
