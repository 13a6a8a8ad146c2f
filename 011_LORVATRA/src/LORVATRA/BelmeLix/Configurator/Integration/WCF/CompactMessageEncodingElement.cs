///////////////////////////////////////////////////////////////////////////////////////////
//
// Class CompactMessageEncodingElement
//
////

using System;
using System.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;


namespace LORVATRA.BelmeLix.Configurator.Integration.WCF
{
    /// <summary>
    /// CompactMessageEncodingElement: a .config file extension for the CompactMessageEncodingBindingElement class
    /// </summary>
    public class CompactMessageEncodingElement : BindingElementExtensionElement
    {
        #region Data
        /// <summary>
        /// Cache for the collection built by the Properties getter. It is null until the first read
        /// and then reused, so the three inner encoder properties are added only once.
        /// </summary>
        protected ConfigurationPropertyCollection _properties;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the configuration attribute type
        /// </summary>
        public override Type BindingElementType
        {
            // Override BindingElementType
            get { return typeof(CompactMessageEncodingBindingElement); }
        }

        /// <summary>
        /// Returns the compression method (i.e. none or GZip)
        /// </summary>
        [ConfigurationProperty("CompressionMethod")]
        public CompressionMethod MessageCompressionMethod
        {
            // Reads through the base indexer by the key "CompressionMethod". The key must match
            // the ConfigurationProperty attribute name exactly, including case, or the lookup will
            // not find the configured value.
            get 
            {
                // Return the compression method
                return (CompressionMethod)(base["CompressionMethod"]); 
            }
        }

        #region Helpers
        /// <summary>
        /// Returns a new instance of the binding element
        /// </summary>
        /// <returns>CompactMessageEncodingBindingElement</returns>
        protected override BindingElement CreateBindingElement()
        {
            // Create and return a new CompactMessageEncoding binding element
            CompactMessageEncodingBindingElement elem = new CompactMessageEncodingBindingElement(this.MessageCompressionMethod);
            // The constructor only takes the compression method. The inner encoder is set by
            // ApplyConfiguration, so the returned element carries an inner encoder only after this
            // call.
            this.ApplyConfiguration(elem);
            return elem;
        }

        /// <summary>
        /// Applies the configuration to the binding element, typically using the .config file
        /// </summary>
        /// <param name="bindingElement">binding element to apply the settings</param>
        /// <remarks>
        /// The configuration section has been deserialized to this class, 
        /// metadata now needs to be applied to the <paramref name="bindingElement"/>
        /// </remarks>
        public override void ApplyConfiguration(BindingElement bindingElement)
        {
            // Cast to our binding element type
            CompactMessageEncodingBindingElement msgEncoding = (CompactMessageEncodingBindingElement)bindingElement;

            // This rejects the section when more than one inner encoder element is present.
            if ((this.TextMessageEncodingElement.ElementInformation.IsPresent ? 1 : 0) +
                (this.BinaryMessageEncodingElement.ElementInformation.IsPresent ? 1 : 0) +
                (this.MtomMessageEncodingElement.ElementInformation.IsPresent ? 1 : 0) > 1)
            {
                // Configuration error: both encodings were specificed - Need to specifiy one or the other
                throw new ConfigurationErrorsException(
                    "Only one inner message encoder can be specificied: " +
                    "'textMessageEncoding' or 'binaryMessageEncoding' not both!!!");
            }

            // At least one of the three inner encoder elements must appear in the config file, or
            // the section is rejected before any inner binding element is created.
            if ((!this.TextMessageEncodingElement.ElementInformation.IsPresent) &&
                (!this.BinaryMessageEncodingElement.ElementInformation.IsPresent) &&
                (!this.MtomMessageEncodingElement.ElementInformation.IsPresent))  
            {
                // Configuration error: no encodings were specificed - Need to specifiy one or the other
                throw new ConfigurationErrorsException(
                    "An inner message encoder must be specificied: " +
                    "'textMessageEncoding' or 'binaryMessageEncoding'");
            }

            // Exactly one inner encoder element is present here; it is looked for in the order text,
            // binary, MTOM.
            if (this.TextMessageEncodingElement.ElementInformation.IsPresent)
            {
                // SOAP1.1 or SOAP1.2 using Text encoding
                msgEncoding.SetInnerBindingElement(new TextMessageEncodingBindingElement());
                // The new inner element must be set first, so that the settings read from the
                // config file have a target. Those settings are copied onto the instance held by
                // msgEncoding, not onto a separate copy.
                this.TextMessageEncodingElement.ApplyConfiguration(msgEncoding.InnerBindingElement);
            }
            else if (this.BinaryMessageEncodingElement.ElementInformation.IsPresent)
            {
                // SOAP1.1 or SOAP1.2 using Binary encoding
                msgEncoding.SetInnerBindingElement(new BinaryMessageEncodingBindingElement());
                // Same order as the text branch: create and set the inner element, then copy the
                // configured binary settings onto it.
                this.BinaryMessageEncodingElement.ApplyConfiguration(msgEncoding.InnerBindingElement);
            }
            else if (this.MtomMessageEncodingElement.ElementInformation.IsPresent)
            {
                // SOAP1.1 or SOAP1.2 using MTOM encoding
                msgEncoding.SetInnerBindingElement(new MtomMessageEncodingBindingElement());
                // Same order as the text branch: create and set the inner element, then copy the
                // configured MTOM settings onto it.
                this.MtomMessageEncodingElement.ApplyConfiguration(msgEncoding.InnerBindingElement);
            }
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// ConfigurationPropertyCollection for this element
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            // The collection is built lazily on the first read and cached in _properties, so later
            // reads return the same instance.
            get
            {
                // Check if we already called this
                if (null != _properties)
                    return _properties;

                // Add our base element properties to ours
                ConfigurationPropertyCollection col = base.Properties;

                // Each inner encoder property has no default value, validator or converter, and it
                // is optional (ConfigurationPropertyOptions.None). Leaving it out of the file is
                // not an error at this level; ApplyConfiguration enforces that one must be
                // present.
                col.Add(new ConfigurationProperty(
                    "textMessageEncoding",
                    typeof(TextMessageEncodingElement),
                    null,
                    null,
                    null,
                    ConfigurationPropertyOptions.None));

                col.Add(new ConfigurationProperty(
                    "binaryMessageEncoding",
                    typeof(BinaryMessageEncodingElement),
                    null,
                    null,
                    null,
                    ConfigurationPropertyOptions.None));

                // The name is written with a capital M, unlike the other two. It must match the
                // indexer key and attribute used by MtomMessageEncodingElement, and the element
                // name written in the config file.
                col.Add(new ConfigurationProperty(
                   "MtomMessageEncoding",
                   typeof(MtomMessageEncodingElement),
                   null,
                   null,
                   null,
                   ConfigurationPropertyOptions.None));

                // The base collection is extended in place and then cached. This relies on the
                // early return above to keep the additions from being repeated on every read.
                _properties = col;
                return _properties;
            }
        }

        /// <summary>
        /// Returns the text message encoding settings
        /// </summary>
        /// <remarks>
        /// Text encoding is typically used for text messages that may contain
        /// double byte or double wide characters.  Encoding controls the type
        /// of XML editor used or XML to be deserialized from the raw data.
        /// </remarks>
        [ConfigurationProperty("textMessageEncoding")]
        public TextMessageEncodingElement TextMessageEncodingElement
        {
            // Returns an element object even when the config file omits it. Callers must check
            // ElementInformation.IsPresent to tell a configured element from a default one, as
            // ApplyConfiguration does.
            get 
            { 
                // Return the Message Encoding configuration property
                return (TextMessageEncodingElement)base["textMessageEncoding"]; 
            }
        }

        /// <summary>
        /// Returns the binary message encoding settings
        /// </summary>
        [ConfigurationProperty("binaryMessageEncoding")]
        public BinaryMessageEncodingElement BinaryMessageEncodingElement
        {
            // As with the text element, the returned object exists even when absent from the file;
            // only ElementInformation.IsPresent shows whether it was configured.
            get 
            { 
                // Return the Message Encoding configuration property
                return (BinaryMessageEncodingElement)base["binaryMessageEncoding"]; 
            }
        }
        
        /// <summary>
        /// Returns the MTOM message encoding settings
        /// </summary>
        /// <remarks>
        /// MTOM encoding is typically used for binary messages that may contain huge data
        /// which is typically transferred as attachments
        /// </remarks>
        [ConfigurationProperty("MtomMessageEncoding")]
        public MtomMessageEncodingElement MtomMessageEncodingElement
        {
            // The key "MtomMessageEncoding" must stay identical to the name registered in
            // Properties and to the attribute above, or this cast will receive no configured
            // element.
            get
            {
                // Return the MTOM Message Encoding configuration property
                return (MtomMessageEncodingElement)base["MtomMessageEncoding"];
            }
        }

        #endregion
    }
}// end-of-file
