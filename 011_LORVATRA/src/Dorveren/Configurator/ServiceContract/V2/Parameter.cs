/*
 * Defines the named, typed parameter inherited by CommitParameter and IntegrationParameter, with
 * an IsNull flag and the value as text.
 */
using System;
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "Parameter", Namespace = "http://dorveren.com/pcm/v2")]
    public class Parameter
    {
        /// <summary>
        /// No Order is set, so DataContractSerializer writes these base members alphabetically and
        /// before any derived type's members.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true)]
        public string Name;

        [DataMember(Name = "Type", IsRequired = true)]
        public DataType Type;

        [DataMember(Name = "IsNull", IsRequired = true)]
        public bool IsNull;

        [DataMember(Name = "SimpleValue", IsRequired = true)]
        public string SimpleValue;
    }
}
