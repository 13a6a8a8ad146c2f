using System.ServiceModel.Channels;

namespace LORVATRA.BelmeLix.Configurator.Integration.WCF
{
    /// <summary>
    /// This class is used to configure the compression in SOAP-messages.
    /// </summary>
    public class CompactMessageEncoderFactory : MessageEncoderFactory
    {
        private readonly CompactMessageEncoder _encoder;
        private readonly MessageEncoderFactory _innerFactory;

        /// <summary>
        /// Builds a new CompactMessageEncoderFactory object
        /// </summary>
        public CompactMessageEncoderFactory(MessageEncoderFactory innerFactory, CompressionMethod compressionMethod)
        {
            _innerFactory = innerFactory;
            // The compressing encoder is built once around the inner factory's encoder and
            // returned on every Encoder access.
            _encoder = new CompactMessageEncoder(_innerFactory.Encoder, compressionMethod);
        }

        /// <summary>
        /// Gets the encoder with the configured compression
        /// </summary>
        public override MessageEncoder Encoder
        {
            get { return _encoder; }
        }

        /// <summary>
        /// Gets the SOAP-version that is used
        /// </summary>
        public override MessageVersion MessageVersion
        {
            // The message version comes from the inner factory, so compression leaves the SOAP and
            // addressing version unchanged.
            get { return _innerFactory.MessageVersion; }
        }
    }
}
