/*
 * Root of the generated data contract hierarchy: it keeps unknown members of incoming data and
 * gives derived classes one way to raise PropertyChanged. Through IExtensibleDataObject,
 * DataContractSerializer stores elements it cannot map in ExtensionData and writes them out again
 * when the same object is serialized, so a read-modify-write cycle keeps fields this contract does
 * not declare. Derived setters, as in EntityObject, call RaisePropertyChanged after storing a new
 * value. Its KnownType list is wider than EntityObject's and also admits ComplexObject,
 * tuerkatalogitem and the other item types listed last.
 */
#pragma warning disable 1591

namespace TalmeBex.NorvivexSvc {
    /// <summary>
    /// A class whose instances are change-tracking aware graph roots.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StructuralObject", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses", IsReference=true)]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityObject))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(model))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(gruppen))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(tuerserie))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(tuerprogramm))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(farbe))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(dekor))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(designstruktur))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ornamentrahmen))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(glas))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(variante))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(modelltyp))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(kunden_farben_folien))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(kundenbild))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(technischeglaeser))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(sprosse))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(benutzerstore))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(paneel))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(sonderglas))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(glasaufbau))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(kundenelemente))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(zubehoer))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(aufsatzvariante))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(kundenpreis))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(dokumente))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(haendler))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(profilhersteller))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(kunden_katalog))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ComplexObject))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(mehrpreisitem))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(userrestrictions))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(tuerkatalogitem))]
    public class StructuralObject : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// NonSerialized keeps the extension data out of binary serialization, which honors
        /// [Serializable]; the data only round-trips through the data contract serializers.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Hidden from property grids and designers; the serializer reaches it through the
        /// interface, not by browsing.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Raised with the name of the changed property; derived setters that find the value
        /// unchanged raise nothing.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means that a handler unsubscribed on another
            // thread between the null check and the call cannot turn the call into a
            // NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender is this object and the argument carries only the property name, so a
                // handler must read the new value from the property itself.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
