/*
 * Carries one catalog record as a data contract named tuerkatalogitem in the
 * DataService.designerModel namespace, with IsReference=true so that a shared instance keeps its
 * identity when serialized. Every private field backs one DataMember property whose wire name is
 * the property name itself, so renaming a property changes the element or key the service must
 * send. Each getter returns its field. Each setter writes the field only on a change and then
 * calls the inherited RaisePropertyChanged with the property name. Value-typed members detect a
 * change with Equals, and string members with ReferenceEquals.
 */
#pragma warning disable 1591

namespace TalmeBex.NorvivexSvc {
    /// <summary>
    /// Entity defining properties of a tuerkatalog-entity.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="tuerkatalogitem", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
	[global::System.SerializableAttribute()]
    public class tuerkatalogitem : ComplexObject {
        
        /// <summary>
        /// Verweis auf die Aktionsnummer
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string aktionsnummerField;
        
        /// <summary>
        /// OptionalField only matters for binary serialization, where a stream lacking this field
        /// still loads; the data contract serializers treat every member here as optional anyway,
        /// since no DataMember sets IsRequired.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool aufsatz_beidseitigField;
        
        /// <summary>
        /// aufsatz_einseitig and aufsatz_beidseitig are separate flags; nothing in this class keeps
        /// them exclusive, so both may be true at once.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool aufsatz_einseitigField;
        
        /// <summary>
        /// Bezeichnung des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        /// <summary>
        /// A missing einsatz element leaves false, which after deserialization cannot be told apart
        /// from an explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool einsatzField;
        
        /// <summary>
        /// Die Füllungsart des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int fuellungsartField;
        
        /// <summary>
        /// ID des tuerkatalog-Datensatzes.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        /// <summary>
        /// Die Maximalhöhe des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_heightField;
        
        /// <summary>
        /// The max_height_* variants have no tie to max_height here; each travels under its own
        /// name and reads 0 when the data omits it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_height_aufsatz_aluField;
        
        /// <summary>
        /// Held beside max_height_aufsatz_alu under a separate name; the two may differ freely.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_height_aufsatz_kuField;
        
        /// <summary>
        /// Nothing in this class consults the einsatz flag before this limit is read or written;
        /// the two are set independently.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_height_einsatz_aluField;
        
        /// <summary>
        /// Die Maximalbreite des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_widthField;
        
        /// <summary>
        /// Width counterparts of the max_height_* fields; code comparing a width against them must
        /// allow for 0 when the element was absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_width_aufsatz_aluField;
        
        /// <summary>
        /// Width limit for the _ku aufsatz case; it is 0 when absent from the data.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_width_aufsatz_kuField;
        
        /// <summary>
        /// Pairs by name with max_height_einsatz_alu; like the others it accepts any int, including
        /// values above max_width.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int max_width_einsatz_aluField;
        
        /// <summary>
        /// Die Minimalhöhe des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int min_heightField;
        
        /// <summary>
        /// Das Mindestgewicht des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int min_weightField;
        
        /// <summary>
        /// Die Minimalbreite des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int min_widthField;
        
        /// <summary>
        /// Verweis auf die Modellgruppe.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int modellgruppeField;
        
        /// <summary>
        ///  Unterstütztes Material.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int possible_materialsField;
        
        /// <summary>
        /// Verweis auf des verwendeten Preislisten-Index.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int preislisteField;
        
        /// <summary>
        /// previewguid is a plain string, so no GUID format is checked on assignment or
        /// deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string previewguidField;
        
        /// <summary>
        /// Das Programm indem sich diese Kataloge befinden.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string programmField;
        
        /// <summary>
        /// Die Serie indem sich diese Kataloge befinden.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string serieField;
        
        /// <summary>
        /// Ermöglicht Eingrenzung ob es sich um einen älteren oder neueren Katalog handelt.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int typField;
        
        /// <summary>
        /// Verweis auf die Aktionsnummer
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string aktionsnummer {
            // Getters return the stored field directly, with no loading or computation, and
            // reading never raises an event.
            get {
                return this.aktionsnummerField;
            }
            set {
                // Strings are compared by reference, not by content: with aktionsnummer holding
                // "A1", assigning a separately built "A1" still stores it and raises
                // 'aktionsnummer', while assigning the same instance, or null over null, raises
                // nothing.
                if ((object.ReferenceEquals(this.aktionsnummerField, value) != true)) {
                    // The field is written before the notification, so handlers reading
                    // aktionsnummer already see the new value.
                    this.aktionsnummerField = value;
                    // The literal must equal the property name; listeners bound by name would miss
                    // a misspelled one.
                    this.RaisePropertyChanged("aktionsnummer");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool aufsatz_beidseitig {
            get {
                return this.aufsatz_beidseitigField;
            }
            set {
                // bool.Equals compares values: true over true returns without an event, while
                // false to true raises exactly one 'aufsatz_beidseitig' notification.
                if ((this.aufsatz_beidseitigField.Equals(value) != true)) {
                    this.aufsatz_beidseitigField = value;
                    this.RaisePropertyChanged("aufsatz_beidseitig");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool aufsatz_einseitig {
            get {
                return this.aufsatz_einseitigField;
            }
            set {
                // Same value-based guard as aufsatz_beidseitig, raising 'aufsatz_einseitig' only
                // on a real change.
                if ((this.aufsatz_einseitigField.Equals(value) != true)) {
                    this.aufsatz_einseitigField = value;
                    this.RaisePropertyChanged("aufsatz_einseitig");
                }
            }
        }
        
        /// <summary>
        /// Bezeichnung des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                // Same reference check as aktionsnummer; equal text in a new string instance still
                // counts as a change.
                if ((object.ReferenceEquals(this.bezeichnungField, value) != true)) {
                    this.bezeichnungField = value;
                    this.RaisePropertyChanged("bezeichnung");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool einsatz {
            get {
                return this.einsatzField;
            }
            set {
                // Setting einsatz to true repeatedly raises one event, for the first change only.
                if ((this.einsatzField.Equals(value) != true)) {
                    this.einsatzField = value;
                    this.RaisePropertyChanged("einsatz");
                }
            }
        }
        
        /// <summary>
        /// Die Füllungsart des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int fuellungsart {
            // Stored as a plain int; nothing here maps it to named values, so any integer the
            // service sends is kept as it is.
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
        
        /// <summary>
        /// ID des tuerkatalog-Datensatzes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id {
            // id is a long, so it holds values above int.MaxValue (2147483647) that the int
            // members could not; 3000000000 round-trips unchanged.
            get {
                return this.idField;
            }
            set {
                // long.Equals compares by value, so reassigning the same id after deserialization
                // does not raise 'id'.
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        /// <summary>
        /// Die Maximalhöhe des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_height {
            get {
                return this.max_heightField;
            }
            set {
                // No comparison with min_height is made: a max_height of 500 next to a min_height
                // of 800 is stored without complaint, so range checks fall to callers.
                if ((this.max_heightField.Equals(value) != true)) {
                    this.max_heightField = value;
                    this.RaisePropertyChanged("max_height");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_height_aufsatz_alu {
            get {
                return this.max_height_aufsatz_aluField;
            }
            set {
                // Each max_height_* setter guards only its own field; changing
                // max_height_aufsatz_alu raises 'max_height_aufsatz_alu' and nothing for
                // max_height.
                if ((this.max_height_aufsatz_aluField.Equals(value) != true)) {
                    this.max_height_aufsatz_aluField = value;
                    this.RaisePropertyChanged("max_height_aufsatz_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_height_aufsatz_ku {
            get {
                return this.max_height_aufsatz_kuField;
            }
            set {
                // Guarded like max_height_aufsatz_alu; the _ku and _alu limits change
                // independently.
                if ((this.max_height_aufsatz_kuField.Equals(value) != true)) {
                    this.max_height_aufsatz_kuField = value;
                    this.RaisePropertyChanged("max_height_aufsatz_ku");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_height_einsatz_alu {
            get {
                return this.max_height_einsatz_aluField;
            }
            set {
                // Raises only its own name, so a listener watching max_height alone sees no change
                // here.
                if ((this.max_height_einsatz_aluField.Equals(value) != true)) {
                    this.max_height_einsatz_aluField = value;
                    this.RaisePropertyChanged("max_height_einsatz_alu");
                }
            }
        }
        
        /// <summary>
        /// Die Maximalbreite des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_width {
            get {
                return this.max_widthField;
            }
            set {
                // With max_width at 800, writing 1000 twice raises 'max_width' once: the first
                // write changes the value, and the second finds it equal and returns.
                if ((this.max_widthField.Equals(value) != true)) {
                    this.max_widthField = value;
                    this.RaisePropertyChanged("max_width");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_width_aufsatz_alu {
            get {
                return this.max_width_aufsatz_aluField;
            }
            set {
                if ((this.max_width_aufsatz_aluField.Equals(value) != true)) {
                    this.max_width_aufsatz_aluField = value;
                    this.RaisePropertyChanged("max_width_aufsatz_alu");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_width_aufsatz_ku {
            get {
                return this.max_width_aufsatz_kuField;
            }
            set {
                // An unchanged width returns early, so bound views refresh only when a value
                // actually differs.
                if ((this.max_width_aufsatz_kuField.Equals(value) != true)) {
                    this.max_width_aufsatz_kuField = value;
                    this.RaisePropertyChanged("max_width_aufsatz_ku");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int max_width_einsatz_alu {
            get {
                return this.max_width_einsatz_aluField;
            }
            set {
                if ((this.max_width_einsatz_aluField.Equals(value) != true)) {
                    this.max_width_einsatz_aluField = value;
                    this.RaisePropertyChanged("max_width_einsatz_alu");
                }
            }
        }
        
        /// <summary>
        /// Die Minimalhöhe des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int min_height {
            get {
                return this.min_heightField;
            }
            set {
                // Negative values pass too; going from 0 to -1 is a change and raises
                // 'min_height'.
                if ((this.min_heightField.Equals(value) != true)) {
                    this.min_heightField = value;
                    this.RaisePropertyChanged("min_height");
                }
            }
        }
        
        /// <summary>
        /// Das Mindestgewicht des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int min_weight {
            get {
                return this.min_weightField;
            }
            set {
                // min_weight follows the same int guard, and no range is enforced here.
                if ((this.min_weightField.Equals(value) != true)) {
                    this.min_weightField = value;
                    this.RaisePropertyChanged("min_weight");
                }
            }
        }
        
        /// <summary>
        /// Die Minimalbreite des Katalogs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int min_width {
            get {
                return this.min_widthField;
            }
            set {
                // min_width is independent of max_width in this class; a min_width of 900 with a
                // max_width of 600 is accepted.
                if ((this.min_widthField.Equals(value) != true)) {
                    this.min_widthField = value;
                    this.RaisePropertyChanged("min_width");
                }
            }
        }
        
        /// <summary>
        /// Verweis auf die Modellgruppe.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int modellgruppe {
            get {
                return this.modellgruppeField;
            }
            set {
                // Only the int modellgruppe key is held; this class loads or resolves no related
                // object.
                if ((this.modellgruppeField.Equals(value) != true)) {
                    this.modellgruppeField = value;
                    this.RaisePropertyChanged("modellgruppe");
                }
            }
        }
        
        /// <summary>
        ///  Unterstütztes Material.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int possible_materials {
            get {
                return this.possible_materialsField;
            }
            set {
                // possible_materials is taken as one int; this class applies no decoding to it and
                // compares it only by value.
                if ((this.possible_materialsField.Equals(value) != true)) {
                    this.possible_materialsField = value;
                    this.RaisePropertyChanged("possible_materials");
                }
            }
        }
        
        /// <summary>
        /// Verweis auf des verwendeten Preislisten-Index.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int preisliste {
            get {
                return this.preislisteField;
            }
            set {
                // preisliste is an int index compared by value; 0 is both the default and a value
                // the service could send.
                if ((this.preislisteField.Equals(value) != true)) {
                    this.preislisteField = value;
                    this.RaisePropertyChanged("preisliste");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string previewguid {
            get {
                return this.previewguidField;
            }
            set {
                // Reference comparison again: two distinct strings with the same text count as
                // different previewguid values.
                if ((object.ReferenceEquals(this.previewguidField, value) != true)) {
                    this.previewguidField = value;
                    this.RaisePropertyChanged("previewguid");
                }
            }
        }
        
        /// <summary>
        /// Das Programm indem sich diese Kataloge befinden.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string programm {
            get {
                return this.programmField;
            }
            set {
                // programm and serie use the same reference guard; clearing either to null raises
                // an event unless it was already null.
                if ((object.ReferenceEquals(this.programmField, value) != true)) {
                    this.programmField = value;
                    this.RaisePropertyChanged("programm");
                }
            }
        }
        
        /// <summary>
        /// Die Serie indem sich diese Kataloge befinden.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string serie {
            get {
                return this.serieField;
            }
            set {
                // serie holds text as sent, and the setter trims or normalizes nothing, so "S1"
                // and "S1 " are distinct values.
                if ((object.ReferenceEquals(this.serieField, value) != true)) {
                    this.serieField = value;
                    this.RaisePropertyChanged("serie");
                }
            }
        }
        
        /// <summary>
        /// Ermöglicht Eingrenzung ob es sich um einen älteren oder neueren Katalog handelt.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int typ {
            get {
                return this.typField;
            }
            set {
                // typ is compared by value. With no Order set, DataContractSerializer writes
                // members in alphabetical order, so typ comes last among this class's members,
                // after serie.
                if ((this.typField.Equals(value) != true)) {
                    this.typField = value;
                    this.RaisePropertyChanged("typ");
                }
            }
        }
    }
}

#pragma warning restore 1591
