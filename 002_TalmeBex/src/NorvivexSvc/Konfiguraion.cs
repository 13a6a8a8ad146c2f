namespace TalmeBex.NorvivexSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Modellkonfiguration", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Modellkonfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.Din din_richtungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.Information informationenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalmeBex.NorvivexSvc.Modell modellField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string positionstextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double preisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int staerke_fuellungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ugField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string upField;
        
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
        public TalmeBex.NorvivexSvc.Din din_richtung {
            get {
                return this.din_richtungField;
            }
            set {
                if ((this.din_richtungField.Equals(value) != true)) {
                    this.din_richtungField = value;
                    this.RaisePropertyChanged("din_richtung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.Information informationen {
            get {
                return this.informationenField;
            }
            set {
                if ((object.ReferenceEquals(this.informationenField, value) != true)) {
                    this.informationenField = value;
                    this.RaisePropertyChanged("informationen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TalmeBex.NorvivexSvc.Modell modell {
            get {
                return this.modellField;
            }
            set {
                if ((object.ReferenceEquals(this.modellField, value) != true)) {
                    this.modellField = value;
                    this.RaisePropertyChanged("modell");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string positionstext {
            get {
                return this.positionstextField;
            }
            set {
                if ((object.ReferenceEquals(this.positionstextField, value) != true)) {
                    this.positionstextField = value;
                    this.RaisePropertyChanged("positionstext");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double preis {
            get {
                return this.preisField;
            }
            set {
                if ((this.preisField.Equals(value) != true)) {
                    this.preisField = value;
                    this.RaisePropertyChanged("preis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int staerke_fuellung {
            get {
                return this.staerke_fuellungField;
            }
            set {
                if ((this.staerke_fuellungField.Equals(value) != true)) {
                    this.staerke_fuellungField = value;
                    this.RaisePropertyChanged("staerke_fuellung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ug {
            get {
                return this.ugField;
            }
            set {
                if ((object.ReferenceEquals(this.ugField, value) != true)) {
                    this.ugField = value;
                    this.RaisePropertyChanged("ug");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string up {
            get {
                return this.upField;
            }
            set {
                if ((object.ReferenceEquals(this.upField, value) != true)) {
                    this.upField = value;
                    this.RaisePropertyChanged("up");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Modell", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Modell : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bezeichnungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int idField;
        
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
        public int id {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Standardkonfiguration", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Standardkonfiguration : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Preisobjekt", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Preisobjekt : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profilobjekt", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Profilobjekt : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Konditionenobjekt", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public class Konditionenobjekt : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Din", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public enum Din {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        L = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        R = 1,
    }
}
