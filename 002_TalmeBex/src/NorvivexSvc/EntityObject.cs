/*
 * Defines the entity base of the service contract: a data contract named EntityObject that holds
 * one EntityKey and notifies listeners through the inherited RaisePropertyChanged when that key is
 * replaced. The KnownType list tells DataContractSerializer which derived types may appear where
 * an EntityObject is declared; a derived type missing from that list cannot be deserialized in
 * that position. IsReference=true writes each instance once and refers to it afterwards, so cycles
 * and shared references survive a round trip. Disabling warning 1591 silences missing-XML-comment
 * warnings for the public members.
 */
#pragma warning disable 1591

namespace TalmeBex.NorvivexSvc {
    /// <summary>
    /// Class representing Entity in data interchange.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EntityObject", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses", IsReference=true)]
    [global::System.SerializableAttribute()]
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
    public class EntityObject : StructuralObject {
        
        // OptionalField lets binary-formatter streams that lack this field still deserialize; the
        // field then stays null.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityKey EntityKeyField;
        
        // Serialized under the name EntityKey, because the attribute sets no Name.
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityKey EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                // Compares by reference: assigning the same EntityKey instance does nothing, while
                // a distinct instance, even one describing the same key, replaces the field and
                // raises 'EntityKey'.
                if ((object.ReferenceEquals(this.EntityKeyField, value) != true)) {
                    this.EntityKeyField = value;
                    // Raised after the assignment, so handlers already see the new key.
                    this.RaisePropertyChanged("EntityKey");
                }
            }
        }
    }
}

#pragma warning restore 1591
