/*
 * Exposes one component attribute to COM: its owner ids, its name, a value whose text and type are
 * copied from the data-side AttributeValue, and Classifications, which stays null unless the
 * filling code assigns it.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A Component Attribute associated to a component.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("69008c2f-132e-4bdf-a1e0-5d833151a224")]
    public class ComponentAttribute : IComponentAttribute
    {
        public string Id { get; internal set; }

        public string ComponentId { get; internal set; }

        public string ParentId { get; internal set; }

        public string Name { get; internal set; }

        public AttributeValue Value { get; internal set; }

        public string[] Classifications { get; internal set; }
    }
}
