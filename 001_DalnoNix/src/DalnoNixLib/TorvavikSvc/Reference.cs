namespace DalnoNixLib.TorvavikSvc {
    
    /// <summary>
    /// One configured position of an order, as GetKonfigurationen lists them.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Konfiguration", Namespace="http://schemas.datacontract.org/2004/07/AOPService")]
    public partial class Konfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DalnoNixLib.TorvavikSvc.ModellKonfiguration konfigurationField;
        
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
        public DalnoNixLib.TorvavikSvc.ModellKonfiguration konfiguration {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ModellKonfiguration", Namespace="http://schemas.datacontract.org/2004/07/AOPService")]
    public partial class ModellKonfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dinrichtungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double nettopreisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string modellnameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string posbeschreibungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double fuellungsstaerkeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double uwertfuellungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DalnoNixLib.TorvavikSvc.Informationen informationenField;
        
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
        public string dinrichtung {
            get {
                return this.dinrichtungField;
            }
            set {
                if ((object.ReferenceEquals(this.dinrichtungField, value) != true)) {
                    this.dinrichtungField = value;
                    this.RaisePropertyChanged("dinrichtung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double nettopreis {
            get {
                return this.nettopreisField;
            }
            set {
                if ((this.nettopreisField.Equals(value) != true)) {
                    this.nettopreisField = value;
                    this.RaisePropertyChanged("nettopreis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string modellname {
            get {
                return this.modellnameField;
            }
            set {
                if ((object.ReferenceEquals(this.modellnameField, value) != true)) {
                    this.modellnameField = value;
                    this.RaisePropertyChanged("modellname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string posbeschreibung {
            get {
                return this.posbeschreibungField;
            }
            set {
                if ((object.ReferenceEquals(this.posbeschreibungField, value) != true)) {
                    this.posbeschreibungField = value;
                    this.RaisePropertyChanged("posbeschreibung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double fuellungsstaerke {
            get {
                return this.fuellungsstaerkeField;
            }
            set {
                if ((this.fuellungsstaerkeField.Equals(value) != true)) {
                    this.fuellungsstaerkeField = value;
                    this.RaisePropertyChanged("fuellungsstaerke");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double uwertfuellung {
            get {
                return this.uwertfuellungField;
            }
            set {
                if ((this.uwertfuellungField.Equals(value) != true)) {
                    this.uwertfuellungField = value;
                    this.RaisePropertyChanged("uwertfuellung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DalnoNixLib.TorvavikSvc.Informationen informationen {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Download addresses of the outside and inside pictures and of the offer document.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Informationen", Namespace="http://schemas.datacontract.org/2004/07/AOPService")]
    public partial class Informationen : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_urlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string picture_inside_urlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string document_urlField;
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TorvavikSvc.IAOPService")]
    public interface IAOPService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAOPService/CopyKonfigurationPosition", ReplyAction="http://tempuri.org/IAOPService/CopyKonfigurationPositionResponse")]
        bool CopyKonfigurationPosition(string token, string transkey, string newTranskey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAOPService/SessionStatus", ReplyAction="http://tempuri.org/IAOPService/SessionStatusResponse")]
        string SessionStatus(string token, string sessionToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAOPService/GetKonfigurationen", ReplyAction="http://tempuri.org/IAOPService/GetKonfigurationenResponse")]
        DalnoNixLib.TorvavikSvc.Konfiguration[] GetKonfigurationen(string token, string transkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAOPService/SkizzenStatus", ReplyAction="http://tempuri.org/IAOPService/SkizzenStatusResponse")]
        string SkizzenStatus(string token, string sessionToken, int position);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAOPService/GetSkizzenDownloadUrls", ReplyAction="http://tempuri.org/IAOPService/GetSkizzenDownloadUrlsResponse")]
        DalnoNixLib.TorvavikSvc.ArrayOfString GetSkizzenDownloadUrls(string token, string transkey, int position);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IAOPServiceChannel : DalnoNixLib.TorvavikSvc.IAOPService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AOPServiceClient : System.ServiceModel.ClientBase<DalnoNixLib.TorvavikSvc.IAOPService>, DalnoNixLib.TorvavikSvc.IAOPService {
        
        public AOPServiceClient() {
        }
        
        public bool CopyKonfigurationPosition(string token, string transkey, string newTranskey) {
            return base.Channel.CopyKonfigurationPosition(token, transkey, newTranskey);
        }
        
        public string SessionStatus(string token, string sessionToken) {
            return base.Channel.SessionStatus(token, sessionToken);
        }
        
        public DalnoNixLib.TorvavikSvc.Konfiguration[] GetKonfigurationen(string token, string transkey) {
            return base.Channel.GetKonfigurationen(token, transkey);
        }
        
        public string SkizzenStatus(string token, string sessionToken, int position) {
            return base.Channel.SkizzenStatus(token, sessionToken, position);
        }
        
        public DalnoNixLib.TorvavikSvc.ArrayOfString GetSkizzenDownloadUrls(string token, string transkey, int position) {
            return base.Channel.GetSkizzenDownloadUrls(token, transkey, position);
        }
    }
}
