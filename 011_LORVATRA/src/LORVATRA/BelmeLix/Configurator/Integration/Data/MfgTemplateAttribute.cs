namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Describes a manufacturing attribute by its name, type, whether it is required and its
    /// default value.
    /// </summary>
    public class MfgTemplateAttribute
    {
        /// <summary>
        /// The name of the manufacturing (mfg) attribute.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The description of the manufacturing (mfg) attribute.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The datatype of the manufacturing (mfg) attribute.
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// Identifies if the manufacturing (mfg) attribute is required.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// The default value of the manufacturing (mfg) attribute.
        /// </summary>
        public string DefaultValue { get; set; }
    }
}
