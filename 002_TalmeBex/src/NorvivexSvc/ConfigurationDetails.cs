namespace TalmeBex.NorvivexSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Information", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Information : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bearbeiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bemerkungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bestell_guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime datumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string document_guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string document_urlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kommissionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kunden_nrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool pdf_detail_glass_constructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool pdf_detail_inside_pictureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool pdf_detail_outside_pictureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool pdf_detail_zubehoerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_inside_guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_inside_urlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_urlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string position_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string qr_codeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string bearbeiter {
            get {
                return this.bearbeiterField;
            }
            set {
                if ((object.ReferenceEquals(this.bearbeiterField, value) != true)) {
                    this.bearbeiterField = value;
                    this.RaisePropertyChanged("bearbeiter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                if ((object.ReferenceEquals(this.bemerkungField, value) != true)) {
                    this.bemerkungField = value;
                    this.RaisePropertyChanged("bemerkung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime datum {
            get {
                return this.datumField;
            }
            set {
                if ((this.datumField.Equals(value) != true)) {
                    this.datumField = value;
                    this.RaisePropertyChanged("datum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string document_guid {
            get {
                return this.document_guidField;
            }
            set {
                if ((object.ReferenceEquals(this.document_guidField, value) != true)) {
                    this.document_guidField = value;
                    this.RaisePropertyChanged("document_guid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string document_url {
            get {
                return this.document_urlField;
            }
            set {
                if ((object.ReferenceEquals(this.document_urlField, value) != true)) {
                    this.document_urlField = value;
                    this.RaisePropertyChanged("document_url");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kommission {
            get {
                return this.kommissionField;
            }
            set {
                if ((object.ReferenceEquals(this.kommissionField, value) != true)) {
                    this.kommissionField = value;
                    this.RaisePropertyChanged("kommission");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kunden_nr {
            get {
                return this.kunden_nrField;
            }
            set {
                if ((object.ReferenceEquals(this.kunden_nrField, value) != true)) {
                    this.kunden_nrField = value;
                    this.RaisePropertyChanged("kunden_nr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool pdf_detail_glass_construction {
            get {
                return this.pdf_detail_glass_constructionField;
            }
            set {
                if ((this.pdf_detail_glass_constructionField.Equals(value) != true)) {
                    this.pdf_detail_glass_constructionField = value;
                    this.RaisePropertyChanged("pdf_detail_glass_construction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool pdf_detail_inside_picture {
            get {
                return this.pdf_detail_inside_pictureField;
            }
            set {
                if ((this.pdf_detail_inside_pictureField.Equals(value) != true)) {
                    this.pdf_detail_inside_pictureField = value;
                    this.RaisePropertyChanged("pdf_detail_inside_picture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool pdf_detail_outside_picture {
            get {
                return this.pdf_detail_outside_pictureField;
            }
            set {
                if ((this.pdf_detail_outside_pictureField.Equals(value) != true)) {
                    this.pdf_detail_outside_pictureField = value;
                    this.RaisePropertyChanged("pdf_detail_outside_picture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool pdf_detail_zubehoer {
            get {
                return this.pdf_detail_zubehoerField;
            }
            set {
                if ((this.pdf_detail_zubehoerField.Equals(value) != true)) {
                    this.pdf_detail_zubehoerField = value;
                    this.RaisePropertyChanged("pdf_detail_zubehoer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string position_id {
            get {
                return this.position_idField;
            }
            set {
                if ((object.ReferenceEquals(this.position_idField, value) != true)) {
                    this.position_idField = value;
                    this.RaisePropertyChanged("position_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string qr_code {
            get {
                return this.qr_codeField;
            }
            set {
                if ((object.ReferenceEquals(this.qr_codeField, value) != true)) {
                    this.qr_codeField = value;
                    this.RaisePropertyChanged("qr_code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Koordinaten", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Koordinaten : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int bxaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int bxbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int byaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int bybField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal maxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal maxsheetiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal maxsheetoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal minField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal minsheetiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal minsheetoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int sixaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int sixbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int siyaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int siybField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int soxaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int soxbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int soyaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int soybField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int vixaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int vixbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int viyaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int viybField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int voxaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int voxbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int voyaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int voybField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int bxa {
            get {
                return this.bxaField;
            }
            set {
                if ((this.bxaField.Equals(value) != true)) {
                    this.bxaField = value;
                    this.RaisePropertyChanged("bxa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int bxb {
            get {
                return this.bxbField;
            }
            set {
                if ((this.bxbField.Equals(value) != true)) {
                    this.bxbField = value;
                    this.RaisePropertyChanged("bxb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int bya {
            get {
                return this.byaField;
            }
            set {
                if ((this.byaField.Equals(value) != true)) {
                    this.byaField = value;
                    this.RaisePropertyChanged("bya");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int byb {
            get {
                return this.bybField;
            }
            set {
                if ((this.bybField.Equals(value) != true)) {
                    this.bybField = value;
                    this.RaisePropertyChanged("byb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal max {
            get {
                return this.maxField;
            }
            set {
                if ((this.maxField.Equals(value) != true)) {
                    this.maxField = value;
                    this.RaisePropertyChanged("max");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal maxsheeti {
            get {
                return this.maxsheetiField;
            }
            set {
                if ((this.maxsheetiField.Equals(value) != true)) {
                    this.maxsheetiField = value;
                    this.RaisePropertyChanged("maxsheeti");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal maxsheeto {
            get {
                return this.maxsheetoField;
            }
            set {
                if ((this.maxsheetoField.Equals(value) != true)) {
                    this.maxsheetoField = value;
                    this.RaisePropertyChanged("maxsheeto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal min {
            get {
                return this.minField;
            }
            set {
                if ((this.minField.Equals(value) != true)) {
                    this.minField = value;
                    this.RaisePropertyChanged("min");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal minsheeti {
            get {
                return this.minsheetiField;
            }
            set {
                if ((this.minsheetiField.Equals(value) != true)) {
                    this.minsheetiField = value;
                    this.RaisePropertyChanged("minsheeti");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal minsheeto {
            get {
                return this.minsheetoField;
            }
            set {
                if ((this.minsheetoField.Equals(value) != true)) {
                    this.minsheetoField = value;
                    this.RaisePropertyChanged("minsheeto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int sixa {
            get {
                return this.sixaField;
            }
            set {
                if ((this.sixaField.Equals(value) != true)) {
                    this.sixaField = value;
                    this.RaisePropertyChanged("sixa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int sixb {
            get {
                return this.sixbField;
            }
            set {
                if ((this.sixbField.Equals(value) != true)) {
                    this.sixbField = value;
                    this.RaisePropertyChanged("sixb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int siya {
            get {
                return this.siyaField;
            }
            set {
                if ((this.siyaField.Equals(value) != true)) {
                    this.siyaField = value;
                    this.RaisePropertyChanged("siya");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int siyb {
            get {
                return this.siybField;
            }
            set {
                if ((this.siybField.Equals(value) != true)) {
                    this.siybField = value;
                    this.RaisePropertyChanged("siyb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int soxa {
            get {
                return this.soxaField;
            }
            set {
                if ((this.soxaField.Equals(value) != true)) {
                    this.soxaField = value;
                    this.RaisePropertyChanged("soxa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int soxb {
            get {
                return this.soxbField;
            }
            set {
                if ((this.soxbField.Equals(value) != true)) {
                    this.soxbField = value;
                    this.RaisePropertyChanged("soxb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int soya {
            get {
                return this.soyaField;
            }
            set {
                if ((this.soyaField.Equals(value) != true)) {
                    this.soyaField = value;
                    this.RaisePropertyChanged("soya");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int soyb {
            get {
                return this.soybField;
            }
            set {
                if ((this.soybField.Equals(value) != true)) {
                    this.soybField = value;
                    this.RaisePropertyChanged("soyb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int vixa {
            get {
                return this.vixaField;
            }
            set {
                if ((this.vixaField.Equals(value) != true)) {
                    this.vixaField = value;
                    this.RaisePropertyChanged("vixa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int vixb {
            get {
                return this.vixbField;
            }
            set {
                if ((this.vixbField.Equals(value) != true)) {
                    this.vixbField = value;
                    this.RaisePropertyChanged("vixb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int viya {
            get {
                return this.viyaField;
            }
            set {
                if ((this.viyaField.Equals(value) != true)) {
                    this.viyaField = value;
                    this.RaisePropertyChanged("viya");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int viyb {
            get {
                return this.viybField;
            }
            set {
                if ((this.viybField.Equals(value) != true)) {
                    this.viybField = value;
                    this.RaisePropertyChanged("viyb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int voxa {
            get {
                return this.voxaField;
            }
            set {
                if ((this.voxaField.Equals(value) != true)) {
                    this.voxaField = value;
                    this.RaisePropertyChanged("voxa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int voxb {
            get {
                return this.voxbField;
            }
            set {
                if ((this.voxbField.Equals(value) != true)) {
                    this.voxbField = value;
                    this.RaisePropertyChanged("voxb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int voya {
            get {
                return this.voyaField;
            }
            set {
                if ((this.voyaField.Equals(value) != true)) {
                    this.voyaField = value;
                    this.RaisePropertyChanged("voya");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int voyb {
            get {
                return this.voybField;
            }
            set {
                if ((this.voybField.Equals(value) != true)) {
                    this.voybField = value;
                    this.RaisePropertyChanged("voyb");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KundenseitigeGriffmontage", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class KundenseitigeGriffmontage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double gaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double gbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double gcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double gdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Seite seiteField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ga {
            get {
                return this.gaField;
            }
            set {
                if ((this.gaField.Equals(value) != true)) {
                    this.gaField = value;
                    this.RaisePropertyChanged("ga");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double gb {
            get {
                return this.gbField;
            }
            set {
                if ((this.gbField.Equals(value) != true)) {
                    this.gbField = value;
                    this.RaisePropertyChanged("gb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double gc {
            get {
                return this.gcField;
            }
            set {
                if ((this.gcField.Equals(value) != true)) {
                    this.gcField = value;
                    this.RaisePropertyChanged("gc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double gd {
            get {
                return this.gdField;
            }
            set {
                if ((this.gdField.Equals(value) != true)) {
                    this.gdField = value;
                    this.RaisePropertyChanged("gd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Seite seite {
            get {
                return this.seiteField;
            }
            set {
                if ((this.seiteField.Equals(value) != true)) {
                    this.seiteField = value;
                    this.RaisePropertyChanged("seite");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LangschildBohrung", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class LangschildBohrung : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Seite bohrungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double drueckerbohrungdurchmesserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double langschildbohrungdurchmesserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool pzbohrungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double tField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double v1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double v2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double v3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double v4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double v5Field;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Seite bohrung {
            get {
                return this.bohrungField;
            }
            set {
                if ((this.bohrungField.Equals(value) != true)) {
                    this.bohrungField = value;
                    this.RaisePropertyChanged("bohrung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double drueckerbohrungdurchmesser {
            get {
                return this.drueckerbohrungdurchmesserField;
            }
            set {
                if ((this.drueckerbohrungdurchmesserField.Equals(value) != true)) {
                    this.drueckerbohrungdurchmesserField = value;
                    this.RaisePropertyChanged("drueckerbohrungdurchmesser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double langschildbohrungdurchmesser {
            get {
                return this.langschildbohrungdurchmesserField;
            }
            set {
                if ((this.langschildbohrungdurchmesserField.Equals(value) != true)) {
                    this.langschildbohrungdurchmesserField = value;
                    this.RaisePropertyChanged("langschildbohrungdurchmesser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool pzbohrung {
            get {
                return this.pzbohrungField;
            }
            set {
                if ((this.pzbohrungField.Equals(value) != true)) {
                    this.pzbohrungField = value;
                    this.RaisePropertyChanged("pzbohrung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double t {
            get {
                return this.tField;
            }
            set {
                if ((this.tField.Equals(value) != true)) {
                    this.tField = value;
                    this.RaisePropertyChanged("t");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double v1 {
            get {
                return this.v1Field;
            }
            set {
                if ((this.v1Field.Equals(value) != true)) {
                    this.v1Field = value;
                    this.RaisePropertyChanged("v1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double v2 {
            get {
                return this.v2Field;
            }
            set {
                if ((this.v2Field.Equals(value) != true)) {
                    this.v2Field = value;
                    this.RaisePropertyChanged("v2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double v3 {
            get {
                return this.v3Field;
            }
            set {
                if ((this.v3Field.Equals(value) != true)) {
                    this.v3Field = value;
                    this.RaisePropertyChanged("v3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double v4 {
            get {
                return this.v4Field;
            }
            set {
                if ((this.v4Field.Equals(value) != true)) {
                    this.v4Field = value;
                    this.RaisePropertyChanged("v4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double v5 {
            get {
                return this.v5Field;
            }
            set {
                if ((this.v5Field.Equals(value) != true)) {
                    this.v5Field = value;
                    this.RaisePropertyChanged("v5");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Layer", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Layer : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dekor_bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int dekor_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dekor_keyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string farb_bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int farb_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string farb_keyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int indexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ornamentrahmen_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int varianten_idField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string dekor_bezeichnung {
            get {
                return this.dekor_bezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.dekor_bezeichnungField, value) != true)) {
                    this.dekor_bezeichnungField = value;
                    this.RaisePropertyChanged("dekor_bezeichnung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int dekor_id {
            get {
                return this.dekor_idField;
            }
            set {
                if ((this.dekor_idField.Equals(value) != true)) {
                    this.dekor_idField = value;
                    this.RaisePropertyChanged("dekor_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dekor_key {
            get {
                return this.dekor_keyField;
            }
            set {
                if ((object.ReferenceEquals(this.dekor_keyField, value) != true)) {
                    this.dekor_keyField = value;
                    this.RaisePropertyChanged("dekor_key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string farb_bezeichnung {
            get {
                return this.farb_bezeichnungField;
            }
            set {
                if ((object.ReferenceEquals(this.farb_bezeichnungField, value) != true)) {
                    this.farb_bezeichnungField = value;
                    this.RaisePropertyChanged("farb_bezeichnung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int farb_id {
            get {
                return this.farb_idField;
            }
            set {
                if ((this.farb_idField.Equals(value) != true)) {
                    this.farb_idField = value;
                    this.RaisePropertyChanged("farb_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string farb_key {
            get {
                return this.farb_keyField;
            }
            set {
                if ((object.ReferenceEquals(this.farb_keyField, value) != true)) {
                    this.farb_keyField = value;
                    this.RaisePropertyChanged("farb_key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                if ((object.ReferenceEquals(this.idField, value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int index {
            get {
                return this.indexField;
            }
            set {
                if ((this.indexField.Equals(value) != true)) {
                    this.indexField = value;
                    this.RaisePropertyChanged("index");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ornamentrahmen_id {
            get {
                return this.ornamentrahmen_idField;
            }
            set {
                if ((this.ornamentrahmen_idField.Equals(value) != true)) {
                    this.ornamentrahmen_idField = value;
                    this.RaisePropertyChanged("ornamentrahmen_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int varianten_id {
            get {
                return this.varianten_idField;
            }
            set {
                if ((this.varianten_idField.Equals(value) != true)) {
                    this.varianten_idField = value;
                    this.RaisePropertyChanged("varianten_id");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
