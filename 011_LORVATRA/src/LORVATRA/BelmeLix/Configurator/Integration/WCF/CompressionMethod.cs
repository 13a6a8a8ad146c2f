namespace LORVATRA.BelmeLix.Configurator.Integration.WCF
{
    /// <summary>
    /// The enum for two compression methods.
    /// </summary>
    public enum CompressionMethod
    {
        /// <summary>
        /// GZip.
        /// </summary>
        GZip,

        /// <summary>
        /// Deflate.
        /// </summary>
        Deflate,
    }
}
