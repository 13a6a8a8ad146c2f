/*
 * Declares the contract type that names an application and its instance; a payload must contain
 * both elements to deserialize.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    /// <summary>
    /// Each DataMember sets Name explicitly, so renaming a C# field keeps the wire name, while
    /// changing a Name string changes the element the serializer expects.
    /// </summary>
    [DataContract(Name = "Application", Namespace = "http://dorveren.com/pcm/v2")]
    public class Application
    {
        [DataMember(Name = "Instance", IsRequired = true)]
        public string Instance;

        [DataMember(Name = "Name", IsRequired = true)]
        public string Name;
    }
}
