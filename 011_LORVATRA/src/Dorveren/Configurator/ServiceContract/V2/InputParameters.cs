/*
 * Defines a request's input: application, part, mode, profile, two header and detail id pairs, a
 * variant key, and arrays of integration parameters and rapid options. A payload must contain
 * every one of these elements.
 */
using System.Runtime.Serialization;

namespace Dorveren.Configurator.ServiceContract.V2
{
    [DataContract(Name = "InputParameters", Namespace = "http://dorveren.com/pcm/v2")]
    public class InputParameters
    {
        [DataMember(Name = "Application", IsRequired = true)]
        public Application Application;

        [DataMember(Name = "Part", IsRequired = true)]
        public Part Part;

        [DataMember(Name = "Mode", IsRequired = true)]
        public ConfigurationMode Mode;

        [DataMember(Name = "Profile", IsRequired = true)]
        public string Profile;

        [DataMember(Name = "HeaderDetail", IsRequired = true)]
        public HeaderDetail HeaderDetail;

        /// <summary>
        /// SourceHeaderDetail has the same type as HeaderDetail, so only the member name tells the
        /// two pairs apart on the wire.
        /// </summary>
        [DataMember(Name = "SourceHeaderDetail", IsRequired = true)]
        public HeaderDetail SourceHeaderDetail;

        [DataMember(Name = "VariantKey", IsRequired = true)]
        public string VariantKey;

        [DataMember(Name = "IntegrationParameters", IsRequired = true)]
        public IntegrationParameter[] IntegrationParameters;

        [DataMember(Name = "RapidOptions", IsRequired = true)]
        public RapidOption[] RapidOptions;
    }
}
