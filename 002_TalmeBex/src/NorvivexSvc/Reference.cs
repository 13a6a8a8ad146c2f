/*
 * Four data-contract classes, model, gruppen, tuerserie and tuerprogramm, carry records through
 * DataContractSerializer, and each derives from EntityObject. Every public property is a
 * DataMember over a private field. Its setter stores a value only when that value differs from the
 * stored one, then calls the inherited RaisePropertyChanged with the property's name. A model
 * links to one gruppen and one tuerserie, a tuerserie links to one tuerprogramm, and a
 * tuerprogramm holds an array of tuerserie, so graphs can loop. IsReference=true lets the
 * serializer write each shared instance once and refer to it afterwards. No code here checks
 * ranges or ties ids to the objects they name.
 */
namespace TalmeBex.NorvivexSvc {
    /// <summary>
    /// model
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="model", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class model : EntityObject {
        
        /// <summary>
        /// Each field holds the state behind the property with the same stem.
        /// DataContractSerializer reads and writes through the properties, while the Serializable
        /// path copies these fields directly, so renaming a field changes that format.
        /// OptionalField lets a stream that lacks a field still load, leaving the field at false, 0
        /// or null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool aktivField;
        
        /// <summary>
        /// as400id is kept as a string and starts as null; nothing in this class requires a value
        /// or checks its format.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string as400idField;
        
        /// <summary>
        /// The Nullable&lt;bool&gt; fields have three states, null, true and false, unlike aktiv or
        /// fixgrip. A message without the element leaves the field null, so null is a distinct
        /// answer from false and should not be read as either.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> aufsatz_beidseitigField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> aufsatz_einseitigField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string blechaussenguidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string blechinnenguidField;
        
        /// <summary>
        /// The long id fields for defaults and groups start at 0 and stay 0 when their element is
        /// absent, so a received 0 cannot be told apart from a value that was never sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long default_blechfarbidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long default_blechtexturidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long default_glasidField;
        
        /// <summary>
        /// default_height, default_weight and default_width are int, while the min and max bounds
        /// are long. Comparing the two widens the int without loss: a default_height of 2000
        /// against a maxheight of 2200 becomes 2000L &lt; 2200L.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int default_heightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long default_ornamentrahmenidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long default_rahmenfarbidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long default_rahmentexturidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int default_weightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int default_widthField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long designstrukturengridField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> einsatzField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long farbengrpid_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long farbengrpid_kunststoffField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool fixgripField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int fixpunktField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int fuellungsartField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int geometrieField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int glaeser_obenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int glaeser_untenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long glasgrpidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hinweisField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool hochwaermedaemmendField;
        
        /// <summary>
        /// id is a plain long. IsReference tracks object identity, not this value, so two model
        /// instances that carry the same id stay two separate objects after deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool innenansichtField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string internal_bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool kzedelstahlField;
        
        /// <summary>
        /// Nothing ties maxheight to minheight or to default_height. A record may arrive with
        /// minheight above maxheight, or with a default outside both bounds, and this class keeps
        /// it exactly as sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxheightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxheight_aufsatz_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxheight_aufsatz_kuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxheight_einsatz_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxwidthField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxwidth_aufsatz_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxwidth_aufsatz_kuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long maxwidth_einsatz_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string memoField;
        
        /// <summary>
        /// mgruppeField holds the linked gruppen object itself, while mgruppeReferenceField beside
        /// it holds a separate reference object. The two are stored independently, and neither
        /// setter updates the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.gruppen mgruppeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.EntityReferenceOfgruppenZcJNHlZT mgruppeReferenceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long minheightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long minwidthField;
        
        /// <summary>
        /// modellgruppe is a separate long that no code here compares with mgruppe.id, so the two
        /// values can disagree without any error.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long modellgruppeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int possible_materialsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int preislisteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string previewguidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int profilierungField;
        
        /// <summary>
        /// serieid likewise stands apart from tuerserie and its id; changing one leaves the other
        /// as it was.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long serieidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool sockelblecheField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sortField;
        
        /// <summary>
        /// sort_web is a nullable int, while sort is a string. Ordinal string comparison puts "10"
        /// before "9", so the two need not order the same records the same way.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> sort_webField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int stretchmodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long texturgrpid_aluField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long texturgrpid_kunststoffField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool tglaeserField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long tglasgrpidField;
        
        /// <summary>
        /// tuerserieField and tuerserieReferenceField follow the same split as the gruppen pair
        /// above, each stored on its own.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.tuerserie tuerserieField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.EntityReferenceOftuerserieZcJNHlZT tuerserieReferenceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typField;
        
        /// <summary>
        /// Every value-type setter compares with Equals before storing. With aktiv false, setting
        /// false makes Equals true, so both the store and the call are skipped; setting true stores
        /// true and then calls RaisePropertyChanged("aktiv"). The store comes first, so anything
        /// that reads aktiv during that call sees the new value. DataContractSerializer fills a
        /// fresh instance through these setters, so the call runs for each received member whose
        /// value differs from the field's default.
        /// </summary>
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
        
        /// <summary>
        /// String setters compare by reference, not by text. Setting as400id twice from the same
        /// string object skips the second call. A string built at runtime with the same characters
        /// is a different object, so it is stored and RaisePropertyChanged("as400id") runs again.
        /// null to null counts as equal.
        /// </summary>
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
        
        /// <summary>
        /// Nullable&lt;bool&gt;.Equals compares against the boxed new value. From null, setting
        /// null is equal and is skipped. From null, setting false is unequal and raises. From
        /// false, setting null is also unequal, so clearing the value calls
        /// RaisePropertyChanged("aufsatz_beidseitig") as well.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> aufsatz_beidseitig {
            get {
                return this.aufsatz_beidseitigField;
            }
            set {
                if ((this.aufsatz_beidseitigField.Equals(value) != true)) {
                    this.aufsatz_beidseitigField = value;
                    this.RaisePropertyChanged("aufsatz_beidseitig");
                }
            }
        }
        
        /// <summary>
        /// aufsatz_einseitig is stored apart from aufsatz_beidseitig, and nothing stops both from
        /// being true at once.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> aufsatz_einseitig {
            get {
                return this.aufsatz_einseitigField;
            }
            set {
                if ((this.aufsatz_einseitigField.Equals(value) != true)) {
                    this.aufsatz_einseitigField = value;
                    this.RaisePropertyChanged("aufsatz_einseitig");
                }
            }
        }
        
        /// <summary>
        /// DataMember here sets no Name, so the property name is also the element name in the
        /// serialized data. Renaming bezeichnung in C# changes that element, and data written under
        /// the old name would then be skipped, leaving null.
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
        
        /// <summary>
        /// blechaussenguid and blechinnenguid are plain strings, not Guid values. No parsing or
        /// format check happens here, so any text, including an empty string, is kept.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string blechaussenguid {
            get {
                return this.blechaussenguidField;
            }
            set {
                if ((object.ReferenceEquals(this.blechaussenguidField, value) != true)) {
                    this.blechaussenguidField = value;
                    this.RaisePropertyChanged("blechaussenguid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string blechinnenguid {
            get {
                return this.blechinnenguidField;
            }
            set {
                if ((object.ReferenceEquals(this.blechinnenguidField, value) != true)) {
                    this.blechinnenguidField = value;
                    this.RaisePropertyChanged("blechinnenguid");
                }
            }
        }
        
        /// <summary>
        /// long.Equals(long) is an exact comparison. Setting default_blechfarbid from 5 to 5 does
        /// nothing, while setting it from 5 to 6 stores the value and raises once.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long default_blechfarbid {
            get {
                return this.default_blechfarbidField;
            }
            set {
                if ((this.default_blechfarbidField.Equals(value) != true)) {
                    this.default_blechfarbidField = value;
                    this.RaisePropertyChanged("default_blechfarbid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long default_blechtexturid {
            get {
                return this.default_blechtexturidField;
            }
            set {
                if ((this.default_blechtexturidField.Equals(value) != true)) {
                    this.default_blechtexturidField = value;
                    this.RaisePropertyChanged("default_blechtexturid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long default_glasid {
            get {
                return this.default_glasidField;
            }
            set {
                if ((this.default_glasidField.Equals(value) != true)) {
                    this.default_glasidField = value;
                    this.RaisePropertyChanged("default_glasid");
                }
            }
        }
        
        /// <summary>
        /// The literal passed to RaisePropertyChanged is separate from the property name. Each
        /// setter must pass its own name, as "default_height" does here, or the call would name a
        /// different property than the one that changed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int default_height {
            get {
                return this.default_heightField;
            }
            set {
                if ((this.default_heightField.Equals(value) != true)) {
                    this.default_heightField = value;
                    this.RaisePropertyChanged("default_height");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long default_ornamentrahmenid {
            get {
                return this.default_ornamentrahmenidField;
            }
            set {
                if ((this.default_ornamentrahmenidField.Equals(value) != true)) {
                    this.default_ornamentrahmenidField = value;
                    this.RaisePropertyChanged("default_ornamentrahmenid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long default_rahmenfarbid {
            get {
                return this.default_rahmenfarbidField;
            }
            set {
                if ((this.default_rahmenfarbidField.Equals(value) != true)) {
                    this.default_rahmenfarbidField = value;
                    this.RaisePropertyChanged("default_rahmenfarbid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long default_rahmentexturid {
            get {
                return this.default_rahmentexturidField;
            }
            set {
                if ((this.default_rahmentexturidField.Equals(value) != true)) {
                    this.default_rahmentexturidField = value;
                    this.RaisePropertyChanged("default_rahmentexturid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int default_weight {
            get {
                return this.default_weightField;
            }
            set {
                if ((this.default_weightField.Equals(value) != true)) {
                    this.default_weightField = value;
                    this.RaisePropertyChanged("default_weight");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int default_width {
            get {
                return this.default_widthField;
            }
            set {
                if ((this.default_widthField.Equals(value) != true)) {
                    this.default_widthField = value;
                    this.RaisePropertyChanged("default_width");
                }
            }
        }
        
        /// <summary>
        /// designstrukturengrid is a long like the other group ids and gets no lookup or check
        /// here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long designstrukturengrid {
            get {
                return this.designstrukturengridField;
            }
            set {
                if ((this.designstrukturengridField.Equals(value) != true)) {
                    this.designstrukturengridField = value;
                    this.RaisePropertyChanged("designstrukturengrid");
                }
            }
        }
        
        /// <summary>
        /// einsatz follows the same three-state rules as the two aufsatz flags; a received null
        /// stays null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> einsatz {
            get {
                return this.einsatzField;
            }
            set {
                if ((this.einsatzField.Equals(value) != true)) {
                    this.einsatzField = value;
                    this.RaisePropertyChanged("einsatz");
                }
            }
        }
        
        /// <summary>
        /// farbengrpid_alu and farbengrpid_kunststoff, like the matching texturgrpid pair, are kept
        /// per material side by side. Nothing here checks them against possible_materials.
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
        public bool fixgrip {
            get {
                return this.fixgripField;
            }
            set {
                if ((this.fixgripField.Equals(value) != true)) {
                    this.fixgripField = value;
                    this.RaisePropertyChanged("fixgrip");
                }
            }
        }
        
        /// <summary>
        /// fixpunkt accepts any int, including zero and negatives, because the setter checks only
        /// equality.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int fixpunkt {
            get {
                return this.fixpunktField;
            }
            set {
                if ((this.fixpunktField.Equals(value) != true)) {
                    this.fixpunktField = value;
                    this.RaisePropertyChanged("fixpunkt");
                }
            }
        }
        
        /// <summary>
        /// fuellungsart, geometrie, profilierung, stretchmode and typ hold plain int codes; this
        /// class attaches no meaning or allowed set to them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int fuellungsart {
            get {
                return this.fuellungsartField;
            }
            set {
                if ((this.fuellungsartField.Equals(value) != true)) {
                    this.fuellungsartField = value;
                    this.RaisePropertyChanged("fuellungsart");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int geometrie {
            get {
                return this.geometrieField;
            }
            set {
                if ((this.geometrieField.Equals(value) != true)) {
                    this.geometrieField = value;
                    this.RaisePropertyChanged("geometrie");
                }
            }
        }
        
        /// <summary>
        /// glaeser_oben and glaeser_unten are separate ints; nothing here relates them to each
        /// other, to tglaeser or to glasgrpid.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int glaeser_oben {
            get {
                return this.glaeser_obenField;
            }
            set {
                if ((this.glaeser_obenField.Equals(value) != true)) {
                    this.glaeser_obenField = value;
                    this.RaisePropertyChanged("glaeser_oben");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int glaeser_unten {
            get {
                return this.glaeser_untenField;
            }
            set {
                if ((this.glaeser_untenField.Equals(value) != true)) {
                    this.glaeser_untenField = value;
                    this.RaisePropertyChanged("glaeser_unten");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long glasgrpid {
            get {
                return this.glasgrpidField;
            }
            set {
                if ((this.glasgrpidField.Equals(value) != true)) {
                    this.glasgrpidField = value;
                    this.RaisePropertyChanged("glasgrpid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string hinweis {
            get {
                return this.hinweisField;
            }
            set {
                if ((object.ReferenceEquals(this.hinweisField, value) != true)) {
                    this.hinweisField = value;
                    this.RaisePropertyChanged("hinweis");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool hochwaermedaemmend {
            get {
                return this.hochwaermedaemmendField;
            }
            set {
                if ((this.hochwaermedaemmendField.Equals(value) != true)) {
                    this.hochwaermedaemmendField = value;
                    this.RaisePropertyChanged("hochwaermedaemmend");
                }
            }
        }
        
        /// <summary>
        /// id raises like any other property. Nothing here stops it from changing on an object
        /// already in use, and the setter does not touch mgruppe, tuerserie or their reference
        /// objects.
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
        public bool innenansicht {
            get {
                return this.innenansichtField;
            }
            set {
                if ((this.innenansichtField.Equals(value) != true)) {
                    this.innenansichtField = value;
                    this.RaisePropertyChanged("innenansicht");
                }
            }
        }
        
        /// <summary>
        /// internal_bezeichnung is stored apart from bezeichnung; setting one leaves the other
        /// unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string internal_bezeichnung {
            get {
                return this.internal_bezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.internal_bezeichnungField, value) != true)) {
                    this.internal_bezeichnungField = value;
                    this.RaisePropertyChanged("internal_bezeichnung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool kzedelstahl {
            get {
                return this.kzedelstahlField;
            }
            set {
                if ((this.kzedelstahlField.Equals(value) != true)) {
                    this.kzedelstahlField = value;
                    this.RaisePropertyChanged("kzedelstahl");
                }
            }
        }
        
        /// <summary>
        /// maxheight is one bound among several. The aufsatz and einsatz variants below are stored
        /// as independent longs, and no rule here picks among them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxheight {
            get {
                return this.maxheightField;
            }
            set {
                if ((this.maxheightField.Equals(value) != true)) {
                    this.maxheightField = value;
                    this.RaisePropertyChanged("maxheight");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxheight_aufsatz_alu {
            get {
                return this.maxheight_aufsatz_aluField;
            }
            set {
                if ((this.maxheight_aufsatz_aluField.Equals(value) != true)) {
                    this.maxheight_aufsatz_aluField = value;
                    this.RaisePropertyChanged("maxheight_aufsatz_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxheight_aufsatz_ku {
            get {
                return this.maxheight_aufsatz_kuField;
            }
            set {
                if ((this.maxheight_aufsatz_kuField.Equals(value) != true)) {
                    this.maxheight_aufsatz_kuField = value;
                    this.RaisePropertyChanged("maxheight_aufsatz_ku");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxheight_einsatz_alu {
            get {
                return this.maxheight_einsatz_aluField;
            }
            set {
                if ((this.maxheight_einsatz_aluField.Equals(value) != true)) {
                    this.maxheight_einsatz_aluField = value;
                    this.RaisePropertyChanged("maxheight_einsatz_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxwidth {
            get {
                return this.maxwidthField;
            }
            set {
                if ((this.maxwidthField.Equals(value) != true)) {
                    this.maxwidthField = value;
                    this.RaisePropertyChanged("maxwidth");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxwidth_aufsatz_alu {
            get {
                return this.maxwidth_aufsatz_aluField;
            }
            set {
                if ((this.maxwidth_aufsatz_aluField.Equals(value) != true)) {
                    this.maxwidth_aufsatz_aluField = value;
                    this.RaisePropertyChanged("maxwidth_aufsatz_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxwidth_aufsatz_ku {
            get {
                return this.maxwidth_aufsatz_kuField;
            }
            set {
                if ((this.maxwidth_aufsatz_kuField.Equals(value) != true)) {
                    this.maxwidth_aufsatz_kuField = value;
                    this.RaisePropertyChanged("maxwidth_aufsatz_ku");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long maxwidth_einsatz_alu {
            get {
                return this.maxwidth_einsatz_aluField;
            }
            set {
                if ((this.maxwidth_einsatz_aluField.Equals(value) != true)) {
                    this.maxwidth_einsatz_aluField = value;
                    this.RaisePropertyChanged("maxwidth_einsatz_alu");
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
        
        /// <summary>
        /// mgruppe compares by reference. Assigning a different gruppen with identical fields still
        /// stores it and raises. Editing fields on the current gruppen raises on that gruppen only
        /// and never reaches this setter. After deserialization with IsReference, two model
        /// instances that pointed to one gruppen share one object, so an edit made through one is
        /// seen through the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.gruppen mgruppe {
            get {
                return this.mgruppeField;
            }
            set {
                if ((object.ReferenceEquals(this.mgruppeField, value) != true)) {
                    this.mgruppeField = value;
                    this.RaisePropertyChanged("mgruppe");
                }
            }
        }
        
        /// <summary>
        /// mgruppeReference is its own data member, so both it and mgruppe are written and read.
        /// Setting one to null leaves the other in place.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.EntityReferenceOfgruppenZcJNHlZT mgruppeReference {
            get {
                return this.mgruppeReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.mgruppeReferenceField, value) != true)) {
                    this.mgruppeReferenceField = value;
                    this.RaisePropertyChanged("mgruppeReference");
                }
            }
        }
        
        /// <summary>
        /// minheight and minwidth stay 0 when their element is absent, so an absent bound behaves
        /// like 0 in any comparison.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long minheight {
            get {
                return this.minheightField;
            }
            set {
                if ((this.minheightField.Equals(value) != true)) {
                    this.minheightField = value;
                    this.RaisePropertyChanged("minheight");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long minwidth {
            get {
                return this.minwidthField;
            }
            set {
                if ((this.minwidthField.Equals(value) != true)) {
                    this.minwidthField = value;
                    this.RaisePropertyChanged("minwidth");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long modellgruppe {
            get {
                return this.modellgruppeField;
            }
            set {
                if ((this.modellgruppeField.Equals(value) != true)) {
                    this.modellgruppeField = value;
                    this.RaisePropertyChanged("modellgruppe");
                }
            }
        }
        
        /// <summary>
        /// possible_materials is an int that this class does not decode; any value is stored as
        /// sent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int possible_materials {
            get {
                return this.possible_materialsField;
            }
            set {
                if ((this.possible_materialsField.Equals(value) != true)) {
                    this.possible_materialsField = value;
                    this.RaisePropertyChanged("possible_materials");
                }
            }
        }
        
        /// <summary>
        /// preisliste is an int with no range check, and changing it touches no other field.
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
        
        /// <summary>
        /// previewguid, like the blech guid strings, is stored as text without any format check.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string previewguid {
            get {
                return this.previewguidField;
            }
            set {
                if ((object.ReferenceEquals(this.previewguidField, value) != true)) {
                    this.previewguidField = value;
                    this.RaisePropertyChanged("previewguid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int profilierung {
            get {
                return this.profilierungField;
            }
            set {
                if ((this.profilierungField.Equals(value) != true)) {
                    this.profilierungField = value;
                    this.RaisePropertyChanged("profilierung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long serieid {
            get {
                return this.serieidField;
            }
            set {
                if ((this.serieidField.Equals(value) != true)) {
                    this.serieidField = value;
                    this.RaisePropertyChanged("serieid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool sockelbleche {
            get {
                return this.sockelblecheField;
            }
            set {
                if ((this.sockelblecheField.Equals(value) != true)) {
                    this.sockelblecheField = value;
                    this.RaisePropertyChanged("sockelbleche");
                }
            }
        }
        
        /// <summary>
        /// The sort setter compares by reference. An empty string and null are different values,
        /// and both are stored as sent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string sort {
            get {
                return this.sortField;
            }
            set {
                if ((object.ReferenceEquals(this.sortField, value) != true)) {
                    this.sortField = value;
                    this.RaisePropertyChanged("sort");
                }
            }
        }
        
        /// <summary>
        /// sort_web uses Nullable&lt;int&gt;.Equals, so 3 to 3 is skipped, null to 3 raises, and 3
        /// to null raises.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sort_web {
            get {
                return this.sort_webField;
            }
            set {
                if ((this.sort_webField.Equals(value) != true)) {
                    this.sort_webField = value;
                    this.RaisePropertyChanged("sort_web");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int stretchmode {
            get {
                return this.stretchmodeField;
            }
            set {
                if ((this.stretchmodeField.Equals(value) != true)) {
                    this.stretchmodeField = value;
                    this.RaisePropertyChanged("stretchmode");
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
        
        /// <summary>
        /// tglaeser is a bool stored apart from tglasgrpid; setting it false leaves tglasgrpid as
        /// it was.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool tglaeser {
            get {
                return this.tglaeserField;
            }
            set {
                if ((this.tglaeserField.Equals(value) != true)) {
                    this.tglaeserField = value;
                    this.RaisePropertyChanged("tglaeser");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long tglasgrpid {
            get {
                return this.tglasgrpidField;
            }
            set {
                if ((this.tglasgrpidField.Equals(value) != true)) {
                    this.tglasgrpidField = value;
                    this.RaisePropertyChanged("tglasgrpid");
                }
            }
        }
        
        /// <summary>
        /// tuerserie links a model to a tuerserie object. That object may hold a tuerprogramm whose
        /// tuerserien array contains the same tuerserie. IsReference=true on these contracts lets
        /// such a loop serialize, where the serializer would otherwise fail on the cycle.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.tuerserie tuerserie {
            get {
                return this.tuerserieField;
            }
            set {
                if ((object.ReferenceEquals(this.tuerserieField, value) != true)) {
                    this.tuerserieField = value;
                    this.RaisePropertyChanged("tuerserie");
                }
            }
        }
        
        /// <summary>
        /// tuerserieReference is kept apart from tuerserie in the same way that mgruppeReference is
        /// kept apart from mgruppe.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.EntityReferenceOftuerserieZcJNHlZT tuerserieReference {
            get {
                return this.tuerserieReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.tuerserieReferenceField, value) != true)) {
                    this.tuerserieReferenceField = value;
                    this.RaisePropertyChanged("tuerserieReference");
                }
            }
        }
        
        /// <summary>
        /// typ is the last member both by name and by position. Members without an Order are
        /// written after EntityObject's members in alphabetical order, so a new property lands by
        /// its name, not by where it is declared.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int typ {
            get {
                return this.typField;
            }
            set {
                if ((this.typField.Equals(value) != true)) {
                    this.typField = value;
                    this.RaisePropertyChanged("typ");
                }
            }
        }
    }
    
    /// <summary>
    /// gruppen
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="gruppen", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class gruppen : EntityObject {
        
        /// <summary>
        /// gruppen carries only a name and an id, with the same OptionalField handling as the model
        /// fields.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        /// <summary>
        /// This setter uses the same reference comparison as model.bezeichnung. The two properties
        /// share a name but belong to different contracts, so each maps to its own element.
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
        
        /// <summary>
        /// model.mgruppe points to instances of this class. With IsReference, a single gruppen
        /// shared by many models is written once, and the other models carry a reference to it.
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
    }
    
    /// <summary>
    /// tuerserie
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="tuerserie", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class tuerserie : EntityObject {
        
        /// <summary>
        /// tuerserie records its tuerprogramm in three ways: the object, a reference object and a
        /// nullable id.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        /// <summary>
        /// tuerprogrammField holds the parent object. It can be null while tuerprogrammid or
        /// tuerprogrammReference is filled, because this class never derives one from another.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.tuerprogramm tuerprogrammField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.EntityReferenceOftuerprogrammZcJNHlZT tuerprogrammReferenceField;
        
        /// <summary>
        /// tuerprogrammid is Nullable&lt;long&gt;, unlike the plain long ids in model, so here "no
        /// tuerprogramm" can be expressed as null rather than 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> tuerprogrammidField;
        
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
        /// This id is independent of model.serieid; nothing here checks that the two match.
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
        
        /// <summary>
        /// Setting tuerprogramm does not add this tuerserie to that tuerprogramm's tuerserien array
        /// and does not update tuerprogrammid; each side is set on its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.tuerprogramm tuerprogramm {
            get {
                return this.tuerprogrammField;
            }
            set {
                if ((object.ReferenceEquals(this.tuerprogrammField, value) != true)) {
                    this.tuerprogrammField = value;
                    this.RaisePropertyChanged("tuerprogramm");
                }
            }
        }
        
        /// <summary>
        /// tuerprogrammReference is compared and stored by reference, separately from tuerprogramm.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.EntityReferenceOftuerprogrammZcJNHlZT tuerprogrammReference {
            get {
                return this.tuerprogrammReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.tuerprogrammReferenceField, value) != true)) {
                    this.tuerprogrammReferenceField = value;
                    this.RaisePropertyChanged("tuerprogrammReference");
                }
            }
        }
        
        /// <summary>
        /// Nullable&lt;long&gt;.Equals decides the change: null to 7 raises, 7 to 7 is skipped, and
        /// 7 to null raises.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> tuerprogrammid {
            get {
                return this.tuerprogrammidField;
            }
            set {
                if ((this.tuerprogrammidField.Equals(value) != true)) {
                    this.tuerprogrammidField = value;
                    this.RaisePropertyChanged("tuerprogrammid");
                }
            }
        }
    }
    
    /// <summary>
    /// tuerprogramm
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="tuerprogramm", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class tuerprogramm : EntityObject {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        /// <summary>
        /// tuerserienField holds the child series as an array. null and an empty array are distinct
        /// states, and both stay as sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.tuerserie[] tuerserienField;
        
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
        /// This id is separate from tuerserie.tuerprogrammid, and neither setter checks the other.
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
        
        /// <summary>
        /// The setter compares array references. Assigning a new array with the same elements still
        /// raises "tuerserien", while writing tuerserien[0] = x on the current array bypasses the
        /// setter and raises nothing. An array's length is fixed, so adding a series means building
        /// a new array and assigning it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.tuerserie[] tuerserien {
            get {
                return this.tuerserienField;
            }
            set {
                if ((object.ReferenceEquals(this.tuerserienField, value) != true)) {
                    this.tuerserienField = value;
                    this.RaisePropertyChanged("tuerserien");
                }
            }
        }
    }
}
