namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    /// <summary>
    /// Describes a component attribute that is defined ahead of time, with its name, type and
    /// whether it is kept in the outputs.
    /// </summary>
    public class PredefinedComponentAttribute
    {
        /// <summary>
        /// The name of the component attribute
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The description of the component attribute
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The data type of the component attribute's value
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// Identifies if the component attribute should be persisted to the output parameters.
        /// </summary>
        public bool PersistToOutput { get; set; }
    }
}
