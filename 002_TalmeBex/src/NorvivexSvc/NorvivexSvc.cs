/*
 * Declares the serializable data contracts for several entity records, plus one complex item type
 * with many price fields. Each class is a set of public properties over private backing fields,
 * and every setter follows one rule. It compares the incoming value with the stored one, and only
 * when they differ does it write the field and call RaisePropertyChanged with the property's own
 * name. The contract attributes make each class reference-preserving and register the derived
 * types of ComplexObject. Property names double as element names on the wire and as notification
 * names, so each name must stay in step with its string literal.
 */
namespace TalmeBex.NorvivexSvc {
    using System.Runtime.Serialization;
    using System;
    

    /// <summary>
    /// Because IsReference is set, the serializer gives each instance an id and writes later
    /// references to that same instance as pointers back to it. An aufsatzvariante reached from two
    /// places in a graph therefore round-trips as one object, and cycles are allowed. The other
    /// side must use the same contract name and namespace, or the element will not map onto this
    /// class. DebuggerStepThrough makes step-into skip these accessors. SerializableAttribute only
    /// matters for field-based formatters, because the data contract serializer uses the DataMember
    /// properties instead.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="aufsatzvariante", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class aufsatzvariante : EntityObject {
        /// <summary>
        /// This flag has three states: null, true and false. DataMemberAttribute gives no Name, so
        /// the element is called aktiv. No Order is given either, so members are written after any
        /// base-contract members and in alphabetical order, which is also the order the properties
        /// are declared in here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> aktiv {
            get {
                return this.aktivField;
            }
            // Every property in this file uses this setter shape: compare, store, then notify.
            // Nothing is validated, clamped or trimmed, so any value the type allows is accepted
            // as given.
            set {
                // Nullable<bool>.Equals boxes the argument and compares it. Null against null
                // counts as equal, and null against false counts as different. Example: the field
                // is null and false is assigned, so the field becomes false and one notification
                // fires. Assigning false again is skipped.
                if ((this.aktivField.Equals(value) != true)) {
                    this.aktivField = value;
                    // The field is assigned before this call, so anything that reads aktiv while
                    // RaisePropertyChanged runs already sees the new value. The literal has to
                    // match the property name exactly, or the notification would carry a name that
                    // nothing bound to aktiv listens for.
                    this.RaisePropertyChanged("aktiv");
                }
            }
        }
        /// <summary>
        /// OptionalField only affects field-based serialization through SerializableAttribute. A
        /// stream that lacks this field still deserializes and leaves it null. The data contract
        /// path goes through the aktiv property instead.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Nullable<bool> aktivField;
        
        /// <summary>
        /// This is a plain bool, so when incoming data has no alu element the setter is never
        /// called and the field stays false. An absent value and an explicit false cannot be told
        /// apart afterwards.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool alu {
            get {
                return this.aluField;
            }
            set {
                if ((this.aluField.Equals(value) != true)) {
                    this.aluField = value;
                    this.RaisePropertyChanged("alu");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool aluField;
        
        /// <summary>
        /// The string setters compare with ReferenceEquals, not by content. This is unlike the
        /// value-type members, which compare with Equals.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string as400id {
            get {
                return this.as400idField;
            }
            set {
                // Two separate string instances holding the same characters count as a change.
                // Assigning a freshly built "A1" over a stored "A1" stores the new instance and
                // notifies. Assigning the very same instance does nothing, and so does assigning
                // null over null.
                if ((object.ReferenceEquals(this.as400idField, value) != true)) {
                    this.as400idField = value;
                    this.RaisePropertyChanged("as400id");
                }
            }
        }
        /// <summary>
        /// The field stays null until it is set or deserialized, so callers get null rather than an
        /// empty string when nothing arrived.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string as400idField;
        
        /// <summary>
        /// beidseitig and the einseitig member below have separate fields, and no setter touches
        /// the other one. Both can be true at once, or both false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool beidseitig {
            get {
                return this.beidseitigField;
            }
            set {
                if ((this.beidseitigField.Equals(value) != true)) {
                    this.beidseitigField = value;
                    this.RaisePropertyChanged("beidseitig");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool beidseitigField;
        
        /// <summary>
        /// The class stores bezeichnung as given. Empty strings and null are both accepted and
        /// serialized as they are.
        /// </summary>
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string bezeichnungField;
        
        /// <summary>
        /// This member is a decimal rather than a double, so values such as 0.1 are stored exactly
        /// and are never rounded to binary.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal deckschichtstarke {
            get {
                return this.deckschichtstarkeField;
            }
            set {
                // decimal.Equals compares the numeric value and ignores the scale. With 1.5m
                // stored, assigning 1.50m counts as equal, so the field keeps 1.5m and no
                // notification fires. The trailing zero of the new value is dropped this way.
                if ((this.deckschichtstarkeField.Equals(value) != true)) {
                    this.deckschichtstarkeField = value;
                    this.RaisePropertyChanged("deckschichtstarke");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private decimal deckschichtstarkeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool einseitig {
            get {
                return this.einseitigField;
            }
            set {
                if ((this.einseitigField.Equals(value) != true)) {
                    this.einseitigField = value;
                    this.RaisePropertyChanged("einseitig");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool einseitigField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool glas {
            get {
                return this.glasField;
            }
            set {
                if ((this.glasField.Equals(value) != true)) {
                    this.glasField = value;
                    this.RaisePropertyChanged("glas");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool glasField;
        
        /// <summary>
        /// The id is 0 by default. A new instance, or one deserialized without an id element,
        /// carries 0, and that looks the same as an id explicitly set to 0.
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        /// <summary>
        /// The underscore passes straight through: the element is written as internal_key, and the
        /// notification literal below uses the same spelling.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string internal_key {
            get {
                return this.internal_keyField;
            }
            set {
                if ((object.ReferenceEquals(this.internal_keyField, value) != true)) {
                    this.internal_keyField = value;
                    this.RaisePropertyChanged("internal_key");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string internal_keyField;
        
        /// <summary>
        /// kleberstaerke follows the same decimal rule as deckschichtstarke.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal kleberstaerke {
            get {
                return this.kleberstaerkeField;
            }
            set {
                // Example: with 0m stored, assigning 0.00m is treated as equal, so the field keeps
                // 0m and nothing is raised.
                if ((this.kleberstaerkeField.Equals(value) != true)) {
                    this.kleberstaerkeField = value;
                    this.RaisePropertyChanged("kleberstaerke");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private decimal kleberstaerkeField;
        
        /// <summary>
        /// This is a nullable int, where null means no value was set or deserialized and is
        /// distinct from 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> klebesystem {
            get {
                return this.klebesystemField;
            }
            set {
                // Nullable<int>.Equals treats null and 0 as different. Assigning 0 over null
                // therefore stores it and notifies, and assigning null back notifies again.
                if ((this.klebesystemField.Equals(value) != true)) {
                    this.klebesystemField = value;
                    this.RaisePropertyChanged("klebesystem");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Nullable<int> klebesystemField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kunststoff {
            get {
                return this.kunststoffField;
            }
            set {
                if ((this.kunststoffField.Equals(value) != true)) {
                    this.kunststoffField = value;
                    this.RaisePropertyChanged("kunststoff");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool kunststoffField;
        
        /// <summary>
        /// preisliste is not nullable, so a missing element and an explicit 0 both leave 0 in the
        /// field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int preisliste {
            get {
                return this.preislisteField;
            }
            set {
                if ((this.preislisteField.Equals(value) != true)) {
                    this.preislisteField = value;
                    this.RaisePropertyChanged("preisliste");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private int preislisteField;
    }
    
    /// <summary>
    /// kundenpreis is a reference-preserving contract with a long id and three string members. All
    /// three strings use reference comparison in their setters, so repeatedly assigning equal but
    /// separately built strings raises a notification each time.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="kundenpreis", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class kundenpreis : EntityObject {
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        /// <summary>
        /// The class neither parses nor checks preisobjekt. Any text, including empty or null, is
        /// stored and serialized exactly as assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string preisobjekt {
            get {
                return this.preisobjektField;
            }
            set {
                if ((object.ReferenceEquals(this.preisobjektField, value) != true)) {
                    this.preisobjektField = value;
                    this.RaisePropertyChanged("preisobjekt");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string preisobjektField;
        
        /// <summary>
        /// The token is kept verbatim, with no trimming and no case folding. "x" and "x " are
        /// therefore different stored values.
        /// </summary>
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string tokenField;
        
        /// <summary>
        /// type is not a reserved word in C#, so unlike checked in mehrpreisitem it needs no @
        /// escape. Its element name is simply type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                if ((object.ReferenceEquals(this.typeField, value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string typeField;
    }
    
    /// <summary>
    /// dokumente is a reference-preserving contract with two long members, id and modellid, and
    /// four strings. Both longs default to 0 when no element arrives for them.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="dokumente", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class dokumente : EntityObject {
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string dateinameField;
        
        /// <summary>
        /// guid is held as a string rather than System.Guid, so no format check runs. Casing,
        /// braces and hyphens are kept exactly as supplied, and two spellings of the same
        /// identifier count as different values.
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string guidField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string modellbezeichnung {
            get {
                return this.modellbezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.modellbezeichnungField, value) != true)) {
                    this.modellbezeichnungField = value;
                    this.RaisePropertyChanged("modellbezeichnung");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string modellbezeichnungField;
        
        /// <summary>
        /// modellid and modellbezeichnung have separate setters, and nothing keeps them in step.
        /// Setting modellid leaves modellbezeichnung as it was, and each change raises its own
        /// notification.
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long modellidField;
        
        /// <summary>
        /// This member is spelled typ, and that spelling is the element name, so it does not line
        /// up with the type member of kundenpreis.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string typ {
            get {
                return this.typField;
            }
            set {
                if ((object.ReferenceEquals(this.typField, value) != true)) {
                    this.typField = value;
                    this.RaisePropertyChanged("typ");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string typField;
    }
    
    /// <summary>
    /// haendler is a reference-preserving contract with four strings and two number members, a
    /// plain long id and a nullable long kundenid. Every member changes on its own.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="haendler", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class haendler : EntityObject {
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        /// <summary>
        /// konditionen is stored as a single free-form string. The class imposes no length limit
        /// and no structure on it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string konditionen {
            get {
                return this.konditionenField;
            }
            set {
                if ((object.ReferenceEquals(this.konditionenField, value) != true)) {
                    this.konditionenField = value;
                    this.RaisePropertyChanged("konditionen");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string konditionenField;
        
        /// <summary>
        /// kunden_token and token have separate backing fields. Assigning one never changes the
        /// other, and each raises only its own name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string kunden_token {
            get {
                return this.kunden_tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.kunden_tokenField, value) != true)) {
                    this.kunden_tokenField = value;
                    this.RaisePropertyChanged("kunden_token");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string kunden_tokenField;
        
        /// <summary>
        /// Unlike the plain long id, kundenid can be null. This lets a haendler carry no value here
        /// at all, where a plain long would read 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> kundenid {
            get {
                return this.kundenidField;
            }
            set {
                // Example: on a fresh instance kundenid is null, and assigning 0 stores it and
                // notifies because Equals sees null and 0 as different. Assigning 0 again raises
                // nothing.
                if ((this.kundenidField.Equals(value) != true)) {
                    this.kundenidField = value;
                    this.RaisePropertyChanged("kundenid");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Nullable<long> kundenidField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("name");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string nameField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string tokenField;
    }
    
    /// <summary>
    /// Like aufsatzvariante, profilhersteller has a nullable aktiv flag. kunden_katalog below uses
    /// a plain bool under the same element name, so only these two contracts can represent null for
    /// it.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="profilhersteller", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class profilhersteller : EntityObject {
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> aktiv {
            get {
                return this.aktivField;
            }
            set {
                if ((this.aktivField.Equals(value) != true)) {
                    this.aktivField = value;
                    this.RaisePropertyChanged("aktiv");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Nullable<bool> aktivField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string bezeichnungField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        /// <summary>
        /// material is a plain string with reference comparison. Replacing it with an equal string
        /// built elsewhere still notifies.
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string materialField;
    }
    
    /// <summary>
    /// In this contract aktiv is not nullable. Missing input yields false here, while it yields
    /// null in aufsatzvariante and profilhersteller.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="kunden_katalog", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class kunden_katalog : EntityObject {
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool aktiv {
            get {
                return this.aktivField;
            }
            set {
                if ((this.aktivField.Equals(value) != true)) {
                    this.aktivField = value;
                    this.RaisePropertyChanged("aktiv");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool aktivField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string bezeichnungField;
        
        /// <summary>
        /// bild holds whatever text it receives. The class performs no loading, decoding or size
        /// check on it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string bild {
            get {
                return this.bildField;
            }
            set {
                if ((object.ReferenceEquals(this.bildField, value) != true)) {
                    this.bildField = value;
                    this.RaisePropertyChanged("bild");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private string bildField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        /// <summary>
        /// kunden_id is a plain long, so an entry deserialized without kunden_id reads 0. Compare
        /// haendler.kundenid, which is nullable and can express absence.
        /// </summary>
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long kunden_idField;
    }
    
    /// <summary>
    /// This base contract uses a different namespace from the entity classes and declares no
    /// members of its own. The KnownType attributes register mehrpreisitem and the two other listed
    /// types. A member declared as ComplexObject can then hold any of them, with the serializer
    /// resolving the concrete type from the type marker in the data. A derived type that is not
    /// listed here fails to deserialize in that position.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ComplexObject", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses", IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(mehrpreisitem))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(userrestrictions))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(tuerkatalogitem))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class ComplexObject : StructuralObject {
    }
    
    /// <summary>
    /// mehrpreisitem derives from ComplexObject rather than EntityObject, so it travels as a
    /// registered known type of that base. It carries bool flags, the int members bis_breite and
    /// verglasung, a long id, two strings, and a double preis with many suffixed preis_ variants.
    /// All of them share the compare-then-notify setter.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="mehrpreisitem", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class mehrpreisitem : ComplexObject {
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string as400idField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool beidseitig {
            get {
                return this.beidseitigField;
            }
            set {
                if ((this.beidseitigField.Equals(value) != true)) {
                    this.beidseitigField = value;
                    this.RaisePropertyChanged("beidseitig");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool beidseitigField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private string bezeichnungField;
        
        /// <summary>
        /// bis_breite is an int with default 0. No range is enforced, so negative values are stored
        /// as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int bis_breite {
            get {
                return this.bis_breiteField;
            }
            set {
                if ((this.bis_breiteField.Equals(value) != true)) {
                    this.bis_breiteField = value;
                    this.RaisePropertyChanged("bis_breite");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private int bis_breiteField;
        
        /// <summary>
        /// The @ escapes the C# keyword checked. Both the DataMember element name and the
        /// notification literal are plain checked, without the @.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool @checked {
            get {
                return this.checkedField;
            }
            set {
                if ((this.checkedField.Equals(value) != true)) {
                    this.checkedField = value;
                    // The literal omits the @, which matches the name that property-name lookups
                    // on this class report.
                    this.RaisePropertyChanged("checked");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool checkedField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool einseitig {
            get {
                return this.einseitigField;
            }
            set {
                if ((this.einseitigField.Equals(value) != true)) {
                    this.einseitigField = value;
                    this.RaisePropertyChanged("einseitig");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool einseitigField;
        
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
        [global::System.Runtime.Serialization.OptionalField()]
        private long idField;
        
        /// <summary>
        /// isenabled and checked are separate flags, and changing one never alters the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool isenabled {
            get {
                return this.isenabledField;
            }
            set {
                if ((this.isenabledField.Equals(value) != true)) {
                    this.isenabledField = value;
                    this.RaisePropertyChanged("isenabled");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool isenabledField;
        
        /// <summary>
        /// kzaufsatz, kzconfig, kzeinsatz and kzmanuell are four independent bools. No setter
        /// checks or clears the others, so any combination of the four can be stored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kzaufsatz {
            get {
                return this.kzaufsatzField;
            }
            set {
                if ((this.kzaufsatzField.Equals(value) != true)) {
                    this.kzaufsatzField = value;
                    this.RaisePropertyChanged("kzaufsatz");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool kzaufsatzField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kzconfig {
            get {
                return this.kzconfigField;
            }
            set {
                if ((this.kzconfigField.Equals(value) != true)) {
                    this.kzconfigField = value;
                    this.RaisePropertyChanged("kzconfig");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool kzconfigField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kzeinsatz {
            get {
                return this.kzeinsatzField;
            }
            set {
                if ((this.kzeinsatzField.Equals(value) != true)) {
                    this.kzeinsatzField = value;
                    this.RaisePropertyChanged("kzeinsatz");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool kzeinsatzField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kzmanuell {
            get {
                return this.kzmanuellField;
            }
            set {
                if ((this.kzmanuellField.Equals(value) != true)) {
                    this.kzmanuellField = value;
                    this.RaisePropertyChanged("kzmanuell");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private bool kzmanuellField;
        
        /// <summary>
        /// The doubles use double.Equals(double), which differs from ==. NaN equals NaN, so
        /// assigning NaN twice notifies only once. 0.0 equals -0.0, so assigning -0.0 over 0.0
        /// keeps 0.0 stored and raises nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis {
            get {
                return this.preisField;
            }
            set {
                // The comparison is exact, with no tolerance. Example: with 12.5 stored, assigning
                // 12.5 again is skipped, but assigning 12.500000001 stores the new value and
                // notifies.
                if ((this.preisField.Equals(value) != true)) {
                    this.preisField = value;
                    this.RaisePropertyChanged("preis");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preisField;
        
        /// <summary>
        /// Each suffixed preis_ member has its own field and its own setter. None of them is
        /// computed from preis or from each other, so updating preis leaves every variant
        /// unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ae {
            get {
                return this.preis_aeField;
            }
            set {
                if ((this.preis_aeField.Equals(value) != true)) {
                    this.preis_aeField = value;
                    this.RaisePropertyChanged("preis_ae");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_aeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_af {
            get {
                return this.preis_afField;
            }
            set {
                if ((this.preis_afField.Equals(value) != true)) {
                    this.preis_afField = value;
                    this.RaisePropertyChanged("preis_af");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_afField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_afe {
            get {
                return this.preis_afeField;
            }
            set {
                if ((this.preis_afeField.Equals(value) != true)) {
                    this.preis_afeField = value;
                    this.RaisePropertyChanged("preis_afe");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_afeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_aw {
            get {
                return this.preis_awField;
            }
            set {
                if ((this.preis_awField.Equals(value) != true)) {
                    this.preis_awField = value;
                    this.RaisePropertyChanged("preis_aw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_awField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ge {
            get {
                return this.preis_geField;
            }
            set {
                if ((this.preis_geField.Equals(value) != true)) {
                    this.preis_geField = value;
                    this.RaisePropertyChanged("preis_ge");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_geField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ke {
            get {
                return this.preis_keField;
            }
            set {
                if ((this.preis_keField.Equals(value) != true)) {
                    this.preis_keField = value;
                    this.RaisePropertyChanged("preis_ke");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_keField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_kf {
            get {
                return this.preis_kfField;
            }
            set {
                if ((this.preis_kfField.Equals(value) != true)) {
                    this.preis_kfField = value;
                    this.RaisePropertyChanged("preis_kf");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_kfField;
        
        /// <summary>
        /// Because no Order is set, alphabetical ordering places preis_kfe after preis_kf and
        /// before preis_kw. Adding a member with a new name moves it to its sorted spot in the
        /// written sequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_kfe {
            get {
                return this.preis_kfeField;
            }
            set {
                if ((this.preis_kfeField.Equals(value) != true)) {
                    this.preis_kfeField = value;
                    this.RaisePropertyChanged("preis_kfe");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_kfeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_kw {
            get {
                return this.preis_kwField;
            }
            set {
                if ((this.preis_kwField.Equals(value) != true)) {
                    this.preis_kwField = value;
                    this.RaisePropertyChanged("preis_kw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_kwField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_pfe {
            get {
                return this.preis_pfeField;
            }
            set {
                if ((this.preis_pfeField.Equals(value) != true)) {
                    this.preis_pfeField = value;
                    this.RaisePropertyChanged("preis_pfe");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_pfeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_pfw {
            get {
                return this.preis_pfwField;
            }
            set {
                if ((this.preis_pfwField.Equals(value) != true)) {
                    this.preis_pfwField = value;
                    this.RaisePropertyChanged("preis_pfw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_pfwField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_plw {
            get {
                return this.preis_plwField;
            }
            set {
                if ((this.preis_plwField.Equals(value) != true)) {
                    this.preis_plwField = value;
                    this.RaisePropertyChanged("preis_plw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_plwField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ppe {
            get {
                return this.preis_ppeField;
            }
            set {
                if ((this.preis_ppeField.Equals(value) != true)) {
                    this.preis_ppeField = value;
                    this.RaisePropertyChanged("preis_ppe");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_ppeField;
        
        /// <summary>
        /// The default is 0.0, so a price element missing from input reads as zero rather than as
        /// absent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ppf {
            get {
                return this.preis_ppfField;
            }
            set {
                if ((this.preis_ppfField.Equals(value) != true)) {
                    this.preis_ppfField = value;
                    this.RaisePropertyChanged("preis_ppf");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_ppfField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ppw {
            get {
                return this.preis_ppwField;
            }
            set {
                if ((this.preis_ppwField.Equals(value) != true)) {
                    this.preis_ppwField = value;
                    this.RaisePropertyChanged("preis_ppw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_ppwField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_pte {
            get {
                return this.preis_pteField;
            }
            set {
                if ((this.preis_pteField.Equals(value) != true)) {
                    this.preis_pteField = value;
                    this.RaisePropertyChanged("preis_pte");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_pteField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_ptw {
            get {
                return this.preis_ptwField;
            }
            set {
                if ((this.preis_ptwField.Equals(value) != true)) {
                    this.preis_ptwField = value;
                    this.RaisePropertyChanged("preis_ptw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_ptwField;
        
        /// <summary>
        /// preis_re and the preis_r variants that follow behave like every other price member: they
        /// are stored exactly and notify only on a real change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_re {
            get {
                return this.preis_reField;
            }
            set {
                if ((this.preis_reField.Equals(value) != true)) {
                    this.preis_reField = value;
                    this.RaisePropertyChanged("preis_re");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_reField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_rf {
            get {
                return this.preis_rfField;
            }
            set {
                if ((this.preis_rfField.Equals(value) != true)) {
                    this.preis_rfField = value;
                    this.RaisePropertyChanged("preis_rf");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_rfField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_rfe {
            get {
                return this.preis_rfeField;
            }
            set {
                if ((this.preis_rfeField.Equals(value) != true)) {
                    this.preis_rfeField = value;
                    this.RaisePropertyChanged("preis_rfe");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_rfeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double preis_rw {
            get {
                return this.preis_rwField;
            }
            set {
                if ((this.preis_rwField.Equals(value) != true)) {
                    this.preis_rwField = value;
                    this.RaisePropertyChanged("preis_rw");
                }
            }
        }
        [global::System.Runtime.Serialization.OptionalField()]
        private double preis_rwField;
        
        /// <summary>
        /// verglasung is an int with no declared range, so any integer, including a negative one,
        /// is stored and notified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int verglasung {
            get {
                return this.verglasungField;
            }
            set {
                // int.Equals compares exactly. Example: assigning 2 over 2 raises nothing, while
                // assigning 2 over 3 stores the 2 and notifies.
                if ((this.verglasungField.Equals(value) != true)) {
                    this.verglasungField = value;
                    this.RaisePropertyChanged("verglasung");
                }
            }
        }
        /// <summary>
        /// This field defaults to 0. Its name sorts after every preis_ entry, so verglasung is the
        /// last member written for this contract.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private int verglasungField;
    }
}
