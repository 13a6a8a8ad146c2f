using System.Runtime.Serialization;

namespace LORVATRA.Configurator.ServiceContract
{
    /// <summary>
    /// Input parameters to the configuration
    /// </summary>
    [DataContract]
    public class InputParameters
    {
        /// <summary>
        /// Application specifieing the source of the configuration
        /// </summary>
        [DataMember]public Application Application ;
        
        /// <summary>
        /// Specifies the 'Part' or Design Document configured.
        /// </summary>
        [DataMember]public Part Part ;

        /// <summary>
        /// Indicates if the Configuration is to be run in Interactive or Background mode
        /// </summary>
        [DataMember]public ConfigurationMode Mode;

        /// <summary>
        /// Indicates the Configurator profile to use. A profile is a collection of related 'Configurator parameters'.
        /// </summary>
        [DataMember]public string Profile;
        
        /// <summary>
        /// Unique Key used to identify the run of a Configuration. 
        /// </summary>
        [DataMember]public HeaderDetail HeaderDetail;

        /// <summary>
        /// As input, indicates if the configuration of the specified HeaderDetail should be copied to the 
        /// configuration specified by HeaderDetail.
        /// As output, returns the HeaderDetail of the copied Configuration.
        /// </summary>
        [DataMember]public HeaderDetail SourceHeaderDetail;
        
        /// <summary>
        /// Unique key returned by the configruator containing the guid of the configuration.
        /// </summary>
        [DataMember]public string VariantKey;

        /// <summary>
        /// Dynamic Integration Parameters.
        /// </summary>
        [DataMember]public IntegrationParameter[] IntegrationParameters;

        /// <summary>
        /// Dynamic List of rapid options to preapply after a configuration is complete
        /// or to configure (without showing an form) during a configuration.
        /// </summary>
        [DataMember] public RapidOption[] RapidOptions;
    }
}
