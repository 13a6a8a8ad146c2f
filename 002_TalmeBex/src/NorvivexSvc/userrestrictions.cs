namespace TalmeBex.NorvivexSvc {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="userrestrictions", Namespace="http://schemas.datacontract.org/2004/07/DataService.designerModel", IsReference=true)]
    public class userrestrictions : ComplexObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double aufpreisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aufsatz_beidseitig_default_weigthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int aufsatz_einseitig_default_weightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bruttoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int einsatz_default_weightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double gewinnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool kalkulationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string katalog_bilderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string katalog_texteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string logoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool portasmartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string postextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string postext_kurzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string programmlimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double rabattField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool rofexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string standard_aufsatz_varianteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double aufpreis {
            get {
                return this.aufpreisField;
            }
            set {
                if ((this.aufpreisField.Equals(value) != true)) {
                    this.aufpreisField = value;
                    this.RaisePropertyChanged("aufpreis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aufsatz_beidseitig_default_weigth {
            get {
                return this.aufsatz_beidseitig_default_weigthField;
            }
            set {
                if ((this.aufsatz_beidseitig_default_weigthField.Equals(value) != true)) {
                    this.aufsatz_beidseitig_default_weigthField = value;
                    this.RaisePropertyChanged("aufsatz_beidseitig_default_weigth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int aufsatz_einseitig_default_weight {
            get {
                return this.aufsatz_einseitig_default_weightField;
            }
            set {
                if ((this.aufsatz_einseitig_default_weightField.Equals(value) != true)) {
                    this.aufsatz_einseitig_default_weightField = value;
                    this.RaisePropertyChanged("aufsatz_einseitig_default_weight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool brutto {
            get {
                return this.bruttoField;
            }
            set {
                if ((this.bruttoField.Equals(value) != true)) {
                    this.bruttoField = value;
                    this.RaisePropertyChanged("brutto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int einsatz_default_weight {
            get {
                return this.einsatz_default_weightField;
            }
            set {
                if ((this.einsatz_default_weightField.Equals(value) != true)) {
                    this.einsatz_default_weightField = value;
                    this.RaisePropertyChanged("einsatz_default_weight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double gewinn {
            get {
                return this.gewinnField;
            }
            set {
                if ((this.gewinnField.Equals(value) != true)) {
                    this.gewinnField = value;
                    this.RaisePropertyChanged("gewinn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool kalkulation {
            get {
                return this.kalkulationField;
            }
            set {
                if ((this.kalkulationField.Equals(value) != true)) {
                    this.kalkulationField = value;
                    this.RaisePropertyChanged("kalkulation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string katalog_bilder {
            get {
                return this.katalog_bilderField;
            }
            set {
                if ((object.ReferenceEquals(this.katalog_bilderField, value) != true)) {
                    this.katalog_bilderField = value;
                    this.RaisePropertyChanged("katalog_bilder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string katalog_texte {
            get {
                return this.katalog_texteField;
            }
            set {
                if ((object.ReferenceEquals(this.katalog_texteField, value) != true)) {
                    this.katalog_texteField = value;
                    this.RaisePropertyChanged("katalog_texte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string logo {
            get {
                return this.logoField;
            }
            set {
                if ((object.ReferenceEquals(this.logoField, value) != true)) {
                    this.logoField = value;
                    this.RaisePropertyChanged("logo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool portasmart {
            get {
                return this.portasmartField;
            }
            set {
                if ((this.portasmartField.Equals(value) != true)) {
                    this.portasmartField = value;
                    this.RaisePropertyChanged("portasmart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string postext {
            get {
                return this.postextField;
            }
            set {
                if ((object.ReferenceEquals(this.postextField, value) != true)) {
                    this.postextField = value;
                    this.RaisePropertyChanged("postext");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string postext_kurz {
            get {
                return this.postext_kurzField;
            }
            set {
                if ((object.ReferenceEquals(this.postext_kurzField, value) != true)) {
                    this.postext_kurzField = value;
                    this.RaisePropertyChanged("postext_kurz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string programmlimit {
            get {
                return this.programmlimitField;
            }
            set {
                if ((object.ReferenceEquals(this.programmlimitField, value) != true)) {
                    this.programmlimitField = value;
                    this.RaisePropertyChanged("programmlimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double rabatt {
            get {
                return this.rabattField;
            }
            set {
                if ((this.rabattField.Equals(value) != true)) {
                    this.rabattField = value;
                    this.RaisePropertyChanged("rabatt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool rofex {
            get {
                return this.rofexField;
            }
            set {
                if ((this.rofexField.Equals(value) != true)) {
                    this.rofexField = value;
                    this.RaisePropertyChanged("rofex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string standard_aufsatz_variante {
            get {
                return this.standard_aufsatz_varianteField;
            }
            set {
                if ((object.ReferenceEquals(this.standard_aufsatz_varianteField, value) != true)) {
                    this.standard_aufsatz_varianteField = value;
                    this.RaisePropertyChanged("standard_aufsatz_variante");
                }
            }
        }
    }
}
