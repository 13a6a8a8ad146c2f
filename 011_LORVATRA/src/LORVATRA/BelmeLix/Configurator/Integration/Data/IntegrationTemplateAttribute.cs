namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Describes an integration attribute by its name, type and a default value held as a string.
    /// </summary>
    public class IntegrationTemplateAttribute
    {
        /// <summary>
        /// The name of the integration attribute
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The description of the integration attribute
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The data type of the integration attribute's value
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// The default value of the integration attribute
        /// </summary>
        public string DefaultValue { get; set; }
    }
}
