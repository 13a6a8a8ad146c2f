namespace TalmeBex.NorvivexSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="farbe", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class farbe : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string as400idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinamenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string internal_bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string memoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rgbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> sort_webField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool standardField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dateinamen {
            get {
                return this.dateinamenField;
            }
            set {
                if ((object.ReferenceEquals(this.dateinamenField, value) != true)) {
                    this.dateinamenField = value;
                    this.RaisePropertyChanged("dateinamen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rgb {
            get {
                return this.rgbField;
            }
            set {
                if ((object.ReferenceEquals(this.rgbField, value) != true)) {
                    this.rgbField = value;
                    this.RaisePropertyChanged("rgb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool standard {
            get {
                return this.standardField;
            }
            set {
                if ((this.standardField.Equals(value) != true)) {
                    this.standardField = value;
                    this.RaisePropertyChanged("standard");
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="dekor", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class dekor : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string as400idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string internal_bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string memoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string previewguidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> sort_webField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="designstruktur", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class designstruktur : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ornamentrahmen", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class ornamentrahmen : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool faerbbarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> farbengrpid_aluField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> farbengrpid_kunststoffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> modellidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> texturgrpid_aluField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> texturgrpid_kunststoffField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> farbengrpid_alu {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> farbengrpid_kunststoff {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> modellid {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> texturgrpid_alu {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> texturgrpid_kunststoff {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="glas", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class glas : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string as400idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool beschichtetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bleiornamentikField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bleiverglasungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateinameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool facettenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool faerbbarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool fusingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long glastypField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string internal_bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool klebtechnikField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool kzwaermeschutzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string memoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool mitteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long modellidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int positionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string previewguidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> sort_webField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int staerkeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool tiffanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool woelbglasField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bleiornamentik {
            get {
                return this.bleiornamentikField;
            }
            set {
                if ((this.bleiornamentikField.Equals(value) != true)) {
                    this.bleiornamentikField = value;
                    this.RaisePropertyChanged("bleiornamentik");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bleiverglasung {
            get {
                return this.bleiverglasungField;
            }
            set {
                if ((this.bleiverglasungField.Equals(value) != true)) {
                    this.bleiverglasungField = value;
                    this.RaisePropertyChanged("bleiverglasung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool facetten {
            get {
                return this.facettenField;
            }
            set {
                if ((this.facettenField.Equals(value) != true)) {
                    this.facettenField = value;
                    this.RaisePropertyChanged("facetten");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fusing {
            get {
                return this.fusingField;
            }
            set {
                if ((this.fusingField.Equals(value) != true)) {
                    this.fusingField = value;
                    this.RaisePropertyChanged("fusing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long glastyp {
            get {
                return this.glastypField;
            }
            set {
                if ((this.glastypField.Equals(value) != true)) {
                    this.glastypField = value;
                    this.RaisePropertyChanged("glastyp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool klebtechnik {
            get {
                return this.klebtechnikField;
            }
            set {
                if ((this.klebtechnikField.Equals(value) != true)) {
                    this.klebtechnikField = value;
                    this.RaisePropertyChanged("klebtechnik");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool kzwaermeschutz {
            get {
                return this.kzwaermeschutzField;
            }
            set {
                if ((this.kzwaermeschutzField.Equals(value) != true)) {
                    this.kzwaermeschutzField = value;
                    this.RaisePropertyChanged("kzwaermeschutz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool led {
            get {
                return this.ledField;
            }
            set {
                if ((this.ledField.Equals(value) != true)) {
                    this.ledField = value;
                    this.RaisePropertyChanged("led");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool mitte {
            get {
                return this.mitteField;
            }
            set {
                if ((this.mitteField.Equals(value) != true)) {
                    this.mitteField = value;
                    this.RaisePropertyChanged("mitte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int position {
            get {
                return this.positionField;
            }
            set {
                if ((this.positionField.Equals(value) != true)) {
                    this.positionField = value;
                    this.RaisePropertyChanged("position");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool tiffany {
            get {
                return this.tiffanyField;
            }
            set {
                if ((this.tiffanyField.Equals(value) != true)) {
                    this.tiffanyField = value;
                    this.RaisePropertyChanged("tiffany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool woelbglas {
            get {
                return this.woelbglasField;
            }
            set {
                if ((this.woelbglasField.Equals(value) != true)) {
                    this.woelbglasField = value;
                    this.RaisePropertyChanged("woelbglas");
                }
            }
        }
    }
}
