/*
 * Declares seven data-contract entity classes, each deriving from EntityObject, that hold records
 * as plain property bags. None of them has logic beyond change notification. Each class keeps its
 * state in private fields marked OptionalField and exposes each field through a DataMember
 * property. That lets both DataContractSerializer and field-based formatters move the same state.
 * Every setter follows one pattern: compare the incoming value with the stored one, and only when
 * they differ assign it and call RaisePropertyChanged with the property's name. The types point at
 * one another only through numeric id properties such as modellid, never through object
 * references, so joining them is left to whatever code consumes them.
 */
namespace TalmeBex.NorvivexSvc {
    /// <summary>
    /// The contract Name and Namespace fix the XML element name and namespace apart from the C#
    /// class name, so renaming the class leaves the wire format alone. Renaming a property does
    /// change it, because its DataMember has no Name and so takes the property name.
    /// IsReference=true makes DataContractSerializer write each instance once with an id and emit
    /// references for repeats. Shared instances therefore stay shared after a round trip, and
    /// cyclic graphs can serialize.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="variante", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class variante : EntityObject {
        
        /// <summary>
        /// OptionalField matters to formatters that serialize the fields of a SerializableAttribute
        /// type. A stream that lacks this field still deserializes and leaves it at its default,
        /// false for this bool. Every backing field in this file carries the same attribute, so
        /// that tolerance holds for all of them.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool anzeigenField;
        
        /// <summary>
        /// A string field that starts as null and stays null when absent from the payload, so
        /// readers of as400id must expect null as well as text.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string as400idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool aussenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool checkedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinameField;
        
        /// <summary>
        /// Absent from a payload, this long reads as 0, and nothing in the class separates that
        /// from an explicit 0 that was sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long defaultfarbidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long defaulttexturidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool designfeldField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool faerbbarField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long farbengrpid_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long farbengrpid_kunststoffField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool fuellungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gruppeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        /// <summary>
        /// A missing or unset id reads as 0. Any check for an unset record can only test for 0,
        /// which is ambiguous if 0 is ever used as a real id.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool innenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool kassetteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long modellidField;
        
        /// <summary>
        /// This is an int, while the id fields beside it are long. A DataContract payload carrying
        /// a number above 2147483647 for this member fails to deserialize rather than being stored.
        /// No lower bound is enforced either, so negative values pass through.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int modellminweightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ornamentrahmenField;
        
        /// <summary>
        /// Like modellminweightField, an int whose setter checks nothing but equality. Any value
        /// from -2147483648 to 2147483647, negatives included, is stored and announced.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int poslayerField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool rosetteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long texturgrpid_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long texturgrpid_kunststoffField;
        
        /// <summary>
        /// The DataMember sits on the property rather than the field, so DataContractSerializer
        /// reads through the getter and, on deserialization, writes through this setter. An
        /// incoming true therefore raises a notification on the freshly created object. An incoming
        /// false matches the default field value and raises none.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool anzeigen {
            get {
                return this.anzeigenField;
            }
            set {
                // bool.Equals compares values, so assigning true twice in a row stores it once and
                // raises one notification, not two.
                if ((this.anzeigenField.Equals(value) != true)) {
                    this.anzeigenField = value;
                    // The field is assigned before RaisePropertyChanged is called, so a handler
                    // that reads the property back during the notification sees the new value.
                    // Swapping the two lines would hand listeners the old one.
                    this.RaisePropertyChanged("anzeigen");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string as400id {
            get {
                return this.as400idField;
            }
            set {
                // ReferenceEquals compares string instances, not contents. With "A1" stored and a
                // different "A1" instance built from input, the references differ, so the field is
                // replaced and as400id is announced although the text is unchanged. Assigning the
                // very same instance, or null when the field is already null, does nothing.
                if ((object.ReferenceEquals(this.as400idField, value) != true)) {
                    this.as400idField = value;
                    this.RaisePropertyChanged("as400id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool aussen {
            get {
                return this.aussenField;
            }
            set {
                if ((this.aussenField.Equals(value) != true)) {
                    this.aussenField = value;
                    this.RaisePropertyChanged("aussen");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.bezeichnungField, value) != true)) {
                    this.bezeichnungField = value;
                    this.RaisePropertyChanged("bezeichnung");
                }
            }
        }
        
        /// <summary>
        /// The @ prefix lets the C# keyword checked serve as an identifier. The property's real
        /// name, its DataMember wire name and the string passed to RaisePropertyChanged below are
        /// all plain checked, so the notification matches the property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool @checked {
            get {
                return this.checkedField;
            }
            set {
                if ((this.checkedField.Equals(value) != true)) {
                    this.checkedField = value;
                    this.RaisePropertyChanged("checked");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dateiname {
            get {
                return this.dateinameField;
            }
            set {
                if ((object.ReferenceEquals(this.dateinameField, value) != true)) {
                    this.dateinameField = value;
                    this.RaisePropertyChanged("dateiname");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long defaultfarbid {
            get {
                return this.defaultfarbidField;
            }
            set {
                if ((this.defaultfarbidField.Equals(value) != true)) {
                    this.defaultfarbidField = value;
                    this.RaisePropertyChanged("defaultfarbid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long defaulttexturid {
            get {
                return this.defaulttexturidField;
            }
            set {
                if ((this.defaulttexturidField.Equals(value) != true)) {
                    this.defaulttexturidField = value;
                    this.RaisePropertyChanged("defaulttexturid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool designfeld {
            get {
                return this.designfeldField;
            }
            set {
                if ((this.designfeldField.Equals(value) != true)) {
                    this.designfeldField = value;
                    this.RaisePropertyChanged("designfeld");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool faerbbar {
            get {
                return this.faerbbarField;
            }
            set {
                if ((this.faerbbarField.Equals(value) != true)) {
                    this.faerbbarField = value;
                    this.RaisePropertyChanged("faerbbar");
                }
            }
        }
        
        /// <summary>
        /// farbengrpid_alu and farbengrpid_kunststoff, like texturgrpid_alu and
        /// texturgrpid_kunststoff further down, are separate long properties with separate
        /// notifications. Setting one never touches its partner or defaultfarbid, so keeping
        /// related values in step falls to the caller.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long farbengrpid_alu {
            get {
                return this.farbengrpid_aluField;
            }
            set {
                if ((this.farbengrpid_aluField.Equals(value) != true)) {
                    this.farbengrpid_aluField = value;
                    this.RaisePropertyChanged("farbengrpid_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long farbengrpid_kunststoff {
            get {
                return this.farbengrpid_kunststoffField;
            }
            set {
                if ((this.farbengrpid_kunststoffField.Equals(value) != true)) {
                    this.farbengrpid_kunststoffField = value;
                    this.RaisePropertyChanged("farbengrpid_kunststoff");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool fuellung {
            get {
                return this.fuellungField;
            }
            set {
                if ((this.fuellungField.Equals(value) != true)) {
                    this.fuellungField = value;
                    this.RaisePropertyChanged("fuellung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string gruppe {
            get {
                return this.gruppeField;
            }
            set {
                if ((object.ReferenceEquals(this.gruppeField, value) != true)) {
                    this.gruppeField = value;
                    this.RaisePropertyChanged("gruppe");
                }
            }
        }
        
        /// <summary>
        /// guid is typed as string, not System.Guid, so no format is checked on assignment or
        /// deserialization. Any text or null is accepted, and two spellings of one identifier that
        /// differ only in letter case are different values to any equality test.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                if ((object.ReferenceEquals(this.guidField, value) != true)) {
                    this.guidField = value;
                    this.RaisePropertyChanged("guid");
                }
            }
        }
        
        /// <summary>
        /// Every class in this file declares its own id under the same member name. Each sits in a
        /// different data contract, so the names do not collide on the wire, but an id value alone
        /// says nothing about which type it belongs to.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool innen {
            get {
                return this.innenField;
            }
            set {
                if ((this.innenField.Equals(value) != true)) {
                    this.innenField = value;
                    this.RaisePropertyChanged("innen");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kassette {
            get {
                return this.kassetteField;
            }
            set {
                if ((this.kassetteField.Equals(value) != true)) {
                    this.kassetteField = value;
                    this.RaisePropertyChanged("kassette");
                }
            }
        }
        
        /// <summary>
        /// modellid is the numeric link this type shares with modelltyp, technischeglaeser and
        /// sprosse, each of which declares a long modellid too. The link is by value only: setting
        /// it neither loads nor checks the referenced record.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long modellid {
            get {
                return this.modellidField;
            }
            set {
                if ((this.modellidField.Equals(value) != true)) {
                    this.modellidField = value;
                    this.RaisePropertyChanged("modellid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int modellminweight {
            get {
                return this.modellminweightField;
            }
            set {
                if ((this.modellminweightField.Equals(value) != true)) {
                    this.modellminweightField = value;
                    this.RaisePropertyChanged("modellminweight");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ornamentrahmen {
            get {
                return this.ornamentrahmenField;
            }
            set {
                if ((this.ornamentrahmenField.Equals(value) != true)) {
                    this.ornamentrahmenField = value;
                    this.RaisePropertyChanged("ornamentrahmen");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int poslayer {
            get {
                return this.poslayerField;
            }
            set {
                if ((this.poslayerField.Equals(value) != true)) {
                    this.poslayerField = value;
                    this.RaisePropertyChanged("poslayer");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool rosette {
            get {
                return this.rosetteField;
            }
            set {
                if ((this.rosetteField.Equals(value) != true)) {
                    this.rosetteField = value;
                    this.RaisePropertyChanged("rosette");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long texturgrpid_alu {
            get {
                return this.texturgrpid_aluField;
            }
            set {
                if ((this.texturgrpid_aluField.Equals(value) != true)) {
                    this.texturgrpid_aluField = value;
                    this.RaisePropertyChanged("texturgrpid_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long texturgrpid_kunststoff {
            get {
                return this.texturgrpid_kunststoffField;
            }
            set {
                if ((this.texturgrpid_kunststoffField.Equals(value) != true)) {
                    this.texturgrpid_kunststoffField = value;
                    this.RaisePropertyChanged("texturgrpid_kunststoff");
                }
            }
        }
    }
    
    /// <summary>
    /// Mixes id widths: glasid, id and modellid are long, while idmodellstamm and idtypenstamm are
    /// int. Moving a long into one of the int properties needs an explicit cast. An unchecked cast
    /// of 4294967297 yields 1, silently changing the value, whereas a checked cast throws
    /// OverflowException.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="modelltyp", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class modelltyp : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long glasidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int idmodellstammField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int idtypenstammField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string materialField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long modellidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string preislisteField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long glasid {
            get {
                return this.glasidField;
            }
            set {
                if ((this.glasidField.Equals(value) != true)) {
                    this.glasidField = value;
                    this.RaisePropertyChanged("glasid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int idmodellstamm {
            get {
                return this.idmodellstammField;
            }
            set {
                if ((this.idmodellstammField.Equals(value) != true)) {
                    this.idmodellstammField = value;
                    this.RaisePropertyChanged("idmodellstamm");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int idtypenstamm {
            get {
                return this.idtypenstammField;
            }
            set {
                if ((this.idtypenstammField.Equals(value) != true)) {
                    this.idtypenstammField = value;
                    this.RaisePropertyChanged("idtypenstamm");
                }
            }
        }
        
        /// <summary>
        /// material and preisliste are free strings with the same reference-based guard as every
        /// other string here. Replacing a non-null value with null is stored and announced, and no
        /// length or content rule is applied.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string material {
            get {
                return this.materialField;
            }
            set {
                if ((object.ReferenceEquals(this.materialField, value) != true)) {
                    this.materialField = value;
                    this.RaisePropertyChanged("material");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long modellid {
            get {
                return this.modellidField;
            }
            set {
                if ((this.modellidField.Equals(value) != true)) {
                    this.modellidField = value;
                    this.RaisePropertyChanged("modellid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string preisliste {
            get {
                return this.preislisteField;
            }
            set {
                if ((object.ReferenceEquals(this.preislisteField, value) != true)) {
                    this.preislisteField = value;
                    this.RaisePropertyChanged("preisliste");
                }
            }
        }
    }
    
    /// <summary>
    /// Pairs a numeric kunden_id with a textual kunden_code and holds four string ids:
    /// dekor_as400id, farbe_as400id, folie_as400id and pulver_as400id. Each is set on its own and
    /// none is required, so a record may carry any subset of them, with absent strings left null.
    /// DebuggerStepThroughAttribute makes stepping into these accessors in a debugger pass over
    /// them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="kunden_farben_folien", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class kunden_farben_folien : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dekor_as400idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string farbe_as400idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string folie_as400idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kunden_codeField;
        
        /// <summary>
        /// A long, unlike the string kunden_code. The class ties the two together in no way, so
        /// they can disagree without any error being raised here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long kunden_idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pulver_as400idField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dekor_as400id {
            get {
                return this.dekor_as400idField;
            }
            set {
                if ((object.ReferenceEquals(this.dekor_as400idField, value) != true)) {
                    this.dekor_as400idField = value;
                    this.RaisePropertyChanged("dekor_as400id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string farbe_as400id {
            get {
                return this.farbe_as400idField;
            }
            set {
                if ((object.ReferenceEquals(this.farbe_as400idField, value) != true)) {
                    this.farbe_as400idField = value;
                    this.RaisePropertyChanged("farbe_as400id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string folie_as400id {
            get {
                return this.folie_as400idField;
            }
            set {
                if ((object.ReferenceEquals(this.folie_as400idField, value) != true)) {
                    this.folie_as400idField = value;
                    this.RaisePropertyChanged("folie_as400id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string kunden_code {
            get {
                return this.kunden_codeField;
            }
            set {
                if ((object.ReferenceEquals(this.kunden_codeField, value) != true)) {
                    this.kunden_codeField = value;
                    this.RaisePropertyChanged("kunden_code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long kunden_id {
            get {
                return this.kunden_idField;
            }
            set {
                if ((this.kunden_idField.Equals(value) != true)) {
                    this.kunden_idField = value;
                    this.RaisePropertyChanged("kunden_id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string pulver_as400id {
            get {
                return this.pulver_as400idField;
            }
            set {
                if ((object.ReferenceEquals(this.pulver_as400idField, value) != true)) {
                    this.pulver_as400idField = value;
                    this.RaisePropertyChanged("pulver_as400id");
                }
            }
        }
    }
    
    /// <summary>
    /// Every member except id is a string, and each setter uses a reference comparison. The class
    /// does no validation, so empty strings, nulls and arbitrary text, including in dateigroesse,
    /// are stored exactly as given.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="kundenbild", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class kundenbild : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string beschreibungField;
        
        /// <summary>
        /// Held as a string, so any numeric use needs parsing by the consumer. "2048" parses, a
        /// null value makes int.Parse throw ArgumentNullException, and an empty one makes it throw
        /// FormatException. long.TryParse returns false for both without throwing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateigroesseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string memoField;
        
        /// <summary>
        /// Held as plain text in a serializable field, so it travels with every serialized copy of
        /// the object, through both the DataMember property and field-based formatters.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string beschreibung {
            get {
                return this.beschreibungField;
            }
            set {
                if ((object.ReferenceEquals(this.beschreibungField, value) != true)) {
                    this.beschreibungField = value;
                    this.RaisePropertyChanged("beschreibung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dateigroesse {
            get {
                return this.dateigroesseField;
            }
            set {
                if ((object.ReferenceEquals(this.dateigroesseField, value) != true)) {
                    this.dateigroesseField = value;
                    this.RaisePropertyChanged("dateigroesse");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dateiname {
            get {
                return this.dateinameField;
            }
            set {
                if ((object.ReferenceEquals(this.dateinameField, value) != true)) {
                    this.dateinameField = value;
                    this.RaisePropertyChanged("dateiname");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                if ((object.ReferenceEquals(this.guidField, value) != true)) {
                    this.guidField = value;
                    this.RaisePropertyChanged("guid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string memo {
            get {
                return this.memoField;
            }
            set {
                if ((object.ReferenceEquals(this.memoField, value) != true)) {
                    this.memoField = value;
                    this.RaisePropertyChanged("memo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenField, value) != true)) {
                    this.tokenField = value;
                    this.RaisePropertyChanged("token");
                }
            }
        }
    }
    
    /// <summary>
    /// Like variante, it carries as400id, bezeichnung, faerbbar and a long modellid. It adds the
    /// bool beschichtet, two independent bools sicherheitspaket1 and sicherheitspaket2, and an int
    /// staerke. Nothing here stops both sicherheitspaket flags from being true at once, or staerke
    /// from being zero or negative.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="technischeglaeser", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class technischeglaeser : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string as400idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool beschichtetField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool faerbbarField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long modellidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool sicherheitspaket1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool sicherheitspaket2Field;
        
        /// <summary>
        /// An int that reads as 0 when absent from a payload; a 0 that arrives this way cannot be
        /// told apart from one that was sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int staerkeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string as400id {
            get {
                return this.as400idField;
            }
            set {
                if ((object.ReferenceEquals(this.as400idField, value) != true)) {
                    this.as400idField = value;
                    this.RaisePropertyChanged("as400id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool beschichtet {
            get {
                return this.beschichtetField;
            }
            set {
                if ((this.beschichtetField.Equals(value) != true)) {
                    this.beschichtetField = value;
                    this.RaisePropertyChanged("beschichtet");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.bezeichnungField, value) != true)) {
                    this.bezeichnungField = value;
                    this.RaisePropertyChanged("bezeichnung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool faerbbar {
            get {
                return this.faerbbarField;
            }
            set {
                if ((this.faerbbarField.Equals(value) != true)) {
                    this.faerbbarField = value;
                    this.RaisePropertyChanged("faerbbar");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long modellid {
            get {
                return this.modellidField;
            }
            set {
                if ((this.modellidField.Equals(value) != true)) {
                    this.modellidField = value;
                    this.RaisePropertyChanged("modellid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool sicherheitspaket1 {
            get {
                return this.sicherheitspaket1Field;
            }
            set {
                if ((this.sicherheitspaket1Field.Equals(value) != true)) {
                    this.sicherheitspaket1Field = value;
                    this.RaisePropertyChanged("sicherheitspaket1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool sicherheitspaket2 {
            get {
                return this.sicherheitspaket2Field;
            }
            set {
                if ((this.sicherheitspaket2Field.Equals(value) != true)) {
                    this.sicherheitspaket2Field = value;
                    this.RaisePropertyChanged("sicherheitspaket2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int staerke {
            get {
                return this.staerkeField;
            }
            set {
                if ((this.staerkeField.Equals(value) != true)) {
                    this.staerkeField = value;
                    this.RaisePropertyChanged("staerke");
                }
            }
        }
    }
    
    /// <summary>
    /// breite and radius are ints, while mx, my, x1, x2, y1 and y2 are strings, so the class keeps
    /// the latter exactly as received and leaves parsing to consumers. If they hold decimals,
    /// double.Parse("1.5") under a culture whose decimal separator is a comma returns 15, because
    /// the dot is read as a group separator. Parsing with CultureInfo.InvariantCulture returns 1.5.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="sprosse", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class sprosse : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int breiteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool clipField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool glasrandField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kommentarField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long modellidField;
        
        /// <summary>
        /// The six string members default to null when missing, so a consumer that parses them must
        /// handle null as well as text.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mxField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string myField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int radiusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string x1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string x2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string y1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string y2Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int breite {
            get {
                return this.breiteField;
            }
            set {
                if ((this.breiteField.Equals(value) != true)) {
                    this.breiteField = value;
                    this.RaisePropertyChanged("breite");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool clip {
            get {
                return this.clipField;
            }
            set {
                if ((this.clipField.Equals(value) != true)) {
                    this.clipField = value;
                    this.RaisePropertyChanged("clip");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool glasrand {
            get {
                return this.glasrandField;
            }
            set {
                if ((this.glasrandField.Equals(value) != true)) {
                    this.glasrandField = value;
                    this.RaisePropertyChanged("glasrand");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string kommentar {
            get {
                return this.kommentarField;
            }
            set {
                if ((object.ReferenceEquals(this.kommentarField, value) != true)) {
                    this.kommentarField = value;
                    this.RaisePropertyChanged("kommentar");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long modellid {
            get {
                return this.modellidField;
            }
            set {
                if ((this.modellidField.Equals(value) != true)) {
                    this.modellidField = value;
                    this.RaisePropertyChanged("modellid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string mx {
            get {
                return this.mxField;
            }
            set {
                if ((object.ReferenceEquals(this.mxField, value) != true)) {
                    this.mxField = value;
                    this.RaisePropertyChanged("mx");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string my {
            get {
                return this.myField;
            }
            set {
                if ((object.ReferenceEquals(this.myField, value) != true)) {
                    this.myField = value;
                    this.RaisePropertyChanged("my");
                }
            }
        }
        
        /// <summary>
        /// radius, like breite, is an int with no range check; zero and negative values are stored
        /// and announced like any other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int radius {
            get {
                return this.radiusField;
            }
            set {
                if ((this.radiusField.Equals(value) != true)) {
                    this.radiusField = value;
                    this.RaisePropertyChanged("radius");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string x1 {
            get {
                return this.x1Field;
            }
            set {
                // Each of x1, x2, y1 and y2 raises its own notification. Changing all four from
                // code produces up to four separate events, one per assignment that differs from
                // the stored reference, in the order the assignments run.
                if ((object.ReferenceEquals(this.x1Field, value) != true)) {
                    this.x1Field = value;
                    this.RaisePropertyChanged("x1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string x2 {
            get {
                return this.x2Field;
            }
            set {
                if ((object.ReferenceEquals(this.x2Field, value) != true)) {
                    this.x2Field = value;
                    this.RaisePropertyChanged("x2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string y1 {
            get {
                return this.y1Field;
            }
            set {
                if ((object.ReferenceEquals(this.y1Field, value) != true)) {
                    this.y1Field = value;
                    this.RaisePropertyChanged("y1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string y2 {
            get {
                return this.y2Field;
            }
            set {
                if ((object.ReferenceEquals(this.y2Field, value) != true)) {
                    this.y2Field = value;
                    this.RaisePropertyChanged("y2");
                }
            }
        }
    }
    
    /// <summary>
    /// Carries the only DateTime in this file, datum, alongside a long id and ten string members.
    /// The picture members form two pairs, picture_guid with picture_url and picture_inside_guid
    /// with picture_inside_url. Each member is set on its own, so nothing keeps a guid and its url
    /// matching.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="benutzerstore", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class benutzerstore : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bestell_guidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        /// <summary>
        /// When datum is missing from a field-based stream, it stays at the struct default,
        /// DateTime.MinValue, which carries DateTimeKind.Unspecified.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime datumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        /// <summary>
        /// konfiguration is held as a single string. Whatever structure its content has is opaque
        /// to this class and is neither parsed nor checked here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string konfigurationField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_guidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_inside_guidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_inside_urlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_urlField;
        
        /// <summary>
        /// positions_id is a string although id is a long, so comparing it with numeric ids needs
        /// parsing first.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string positions_idField;
        
        /// <summary>
        /// session_token and token are separate strings. Setting one leaves the other unchanged,
        /// and both are written out with every serialized copy.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string session_tokenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string bestell_guid {
            get {
                return this.bestell_guidField;
            }
            set {
                if ((object.ReferenceEquals(this.bestell_guidField, value) != true)) {
                    this.bestell_guidField = value;
                    this.RaisePropertyChanged("bestell_guid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.bezeichnungField, value) != true)) {
                    this.bezeichnungField = value;
                    this.RaisePropertyChanged("bezeichnung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime datum {
            get {
                return this.datumField;
            }
            set {
                // DateTime.Equals compares ticks only and ignores Kind. If a Local value is stored
                // and a Utc value with the same ticks is assigned, Equals returns true, nothing is
                // stored, no notification fires, and the field keeps its Local Kind. A value with
                // different ticks replaces both ticks and Kind.
                if ((this.datumField.Equals(value) != true)) {
                    this.datumField = value;
                    this.RaisePropertyChanged("datum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string konfiguration {
            get {
                return this.konfigurationField;
            }
            set {
                if ((object.ReferenceEquals(this.konfigurationField, value) != true)) {
                    this.konfigurationField = value;
                    this.RaisePropertyChanged("konfiguration");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string picture_guid {
            get {
                return this.picture_guidField;
            }
            set {
                if ((object.ReferenceEquals(this.picture_guidField, value) != true)) {
                    this.picture_guidField = value;
                    this.RaisePropertyChanged("picture_guid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string picture_inside_guid {
            get {
                return this.picture_inside_guidField;
            }
            set {
                if ((object.ReferenceEquals(this.picture_inside_guidField, value) != true)) {
                    this.picture_inside_guidField = value;
                    this.RaisePropertyChanged("picture_inside_guid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string picture_inside_url {
            get {
                return this.picture_inside_urlField;
            }
            set {
                if ((object.ReferenceEquals(this.picture_inside_urlField, value) != true)) {
                    this.picture_inside_urlField = value;
                    this.RaisePropertyChanged("picture_inside_url");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string picture_url {
            get {
                return this.picture_urlField;
            }
            set {
                if ((object.ReferenceEquals(this.picture_urlField, value) != true)) {
                    this.picture_urlField = value;
                    this.RaisePropertyChanged("picture_url");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string positions_id {
            get {
                return this.positions_idField;
            }
            set {
                if ((object.ReferenceEquals(this.positions_idField, value) != true)) {
                    this.positions_idField = value;
                    this.RaisePropertyChanged("positions_id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string session_token {
            get {
                return this.session_tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.session_tokenField, value) != true)) {
                    this.session_tokenField = value;
                    this.RaisePropertyChanged("session_token");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenField, value) != true)) {
                    this.tokenField = value;
                    this.RaisePropertyChanged("token");
                }
            }
        }
    }
}
