using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace LORVATRA.BelmeLix.Configurator.Integration.WCF
{
    /// <summary>
    /// Message encoding binding element that compresses what an inner message encoding writes.
    /// </summary>
    public class CompactMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        private readonly CompressionMethod _compressionMethod;
        /// <summary>
        /// Null until SetInnerBindingElement is called. MessageVersion,
        /// CreateMessageEncoderFactory, Clone and the quota lookup in GetProperty all dereference
        /// it.
        /// </summary>
        private MessageEncodingBindingElement _innerBindingElement;

        /// <summary>
        /// Builds a new element with the compression method; the inner element is set afterwards.
        /// </summary>
        public CompactMessageEncodingBindingElement(CompressionMethod compressionMethod)
        {
            _compressionMethod = compressionMethod;
        }

        /// <summary>
        /// Gets the inner message encoding binding element
        /// </summary>
        public MessageEncodingBindingElement InnerBindingElement
        {
            get { return _innerBindingElement; }
        }

        /// <summary>
        /// Sets the inner message encoding binding element
        /// </summary>
        public void SetInnerBindingElement(MessageEncodingBindingElement innerBindingElement)
        {
            _innerBindingElement = innerBindingElement;
        }

        public override MessageVersion MessageVersion
        {
            get { return _innerBindingElement.MessageVersion; }
            set { _innerBindingElement.MessageVersion = value; }
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            // The inner element's factory supplies the encoder that gets wrapped. The compression
            // method is passed along unchanged.
            return new CompactMessageEncoderFactory(_innerBindingElement.CreateMessageEncoderFactory(), _compressionMethod);
        }

        public override BindingElement Clone()
        {
            var clone = new CompactMessageEncodingBindingElement(_compressionMethod);
            // The inner element is cloned too, so a change to the clone's MessageVersion does not
            // reach this element.
            clone.SetInnerBindingElement((MessageEncodingBindingElement)_innerBindingElement.Clone());
            return clone;
        }

        public override T GetProperty<T>(BindingContext context)
        {
            // Reader quotas belong to the inner encoding, so they are asked of it. Every other
            // property goes to the base class.
            if (typeof(T) == typeof(XmlDictionaryReaderQuotas))
            {
                return _innerBindingElement.GetProperty<T>(context);
            }
            return base.GetProperty<T>(context);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            // Adding this element to the binding parameters lets the transport below find the
            // message encoding. Without it the transport uses its own default encoder.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            // Same as for the channel factory: the listener side finds the encoding through the
            // binding parameters.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            context.BindingParameters.Add(this);
            // The element is added here as well, so the check sees the same parameters the build
            // will see.
            return context.CanBuildInnerChannelListener<TChannel>();
        }
    }
}
