using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Security.Cryptography;

namespace RolloLib
{
    /// <summary>
    /// Named subclass so XmlSerializer emits its items as Element nodes through the XmlType on
    /// ElementType.
    /// </summary>
    public class ElementListType : List<ElementType>
    {

    }

    /// <summary>
    /// Tipo per la definizione di un elemento
    /// </summary>
    [XmlTypeAttribute("Element")]
    public class ElementType
    {
        /// <summary>
        /// Indice
        /// </summary>
        [XmlAttribute()]
        public int Index { get; set; }

        /// <summary>
        /// Larghezza [mm]
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Altezza [mm]
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Lato di Operazione
        /// </summary>
        [XmlIgnore()]
        public RolloEnums.RolloOperationSideQuavitec OperationSide { get; set; }

        /// <summary>
        /// Proprietà ausiliaria per la serializzazione     
        /// </summary>
        [XmlElement("OperationSide")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int OperationSideAsInt
        {
            // The side is written to XML as its number, so renumbering or reordering
            // RolloOperationSideQuavitec changes what existing files mean.
            get { return (int)OperationSide; }
            // No range check is done: a number outside the enum is kept as is and later prints as
            // that number.
            set { OperationSide = (RolloEnums.RolloOperationSideQuavitec)value; }
        }

        /// <summary>
        /// Modalità di Operazione
        /// </summary>
        public string OperationMode { get; set; }

        /// <summary>
        /// Asse Continuo
        /// </summary>
        public bool AxleContinuous { get; set; }
    }


    /// <summary>
    /// Parametri di Input 
    /// </summary>
    [XmlRootAttribute("RolloInputParameter")]
    public class RolloInputParameterType
    {
        /// <summary>
        /// Identificazione dell'Host chiamante
        /// </summary>
        [XmlIgnore()]
        public RolloEnums.RolloHost Host { get; set; }

        /// <summary>
        /// Proprietà ausiliaria per la serializzazione        
        /// </summary>
        [XmlElement("Host")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int HostAsInt { get { return (int)Host; } set { Host = (RolloEnums.RolloHost)value; } }

        /// <summary>
        /// Operazione da effettuare (new/edit/delete/copy)
        /// </summary>
        [XmlIgnore()]
        public RolloEnums.RolloAction Action { get; set; }

        /// <summary>
        /// Proprietà ausiliaria per la serializzazione
        /// </summary>
        [XmlElement("Action")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int ActionAsInt { get { return (int)Action; } set { Action = (RolloEnums.RolloAction)value; } }

        /// <summary>
        /// Esecuzione in Background;
        /// </summary>
        public bool Background { get; set; }

        /// <summary>
        /// Chiave della testata
        /// </summary>
        public string HeaderID { get; set; }

        /// <summary>
        /// Chiave del detail
        /// </summary>
        public string DetailID { get; set; }

        /// <summary>
        /// Chiave della testata sorgente (per Copy)
        /// </summary>
        public string SourceHeaderID { get; set; }

        /// <summary>
        /// Chiave della riga sorgente  (per COPY)
        /// </summary>
        public string SourceDetailID { get; set; }

        /// <summary>
        /// Chiave della testata target (per Copy)
        /// </summary>
        public string TargetHeaderID { get; set; }

        /// <summary>
        /// Chiave della riga target   (per COPY)
        /// </summary>
        public string TargetDetailID { get; set; }

        /// <summary>
        /// Chiave dell'ordine   (per PLACE ORDER)
        /// </summary>
        public string OrderID { get; set; }

        /// <summary>
        /// Tipologia di ricezione (CAM, COMPLETO, SENZA RIVESTITURA, SENZA CASSA)
        /// </summary>
        public int ReceiptType { get; set; }

        /// <summary>
        /// Tipo di Chiusura
        /// </summary>
        [XmlIgnore()]
        public RolloEnums.RolloShutterType ShutterType { get; set; }

        /// <summary>
        /// Proprietà ausiliaria per la serializzazione
        /// </summary>
        [XmlElement("ShutterType")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int ShutterTypeAsInt { get { return (int)ShutterType; } set { ShutterType = (RolloEnums.RolloShutterType)value; } }

        /// <summary>
        /// Lingua
        /// </summary>
        public string LanguageCode { get; set; }

        /// <summary>
        /// Quantità
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Sistema
        /// </summary>
        public string System { get; set; }

        /// <summary>
        /// TipoCassa
        /// </summary>
        public string BoxSize { get; set; }

        /// <summary>
        /// Connessione
        /// </summary>
        public string ConnectionProfile { get; set; }

        /// <summary>
        /// Fornitore del serramento
        /// </summary>
        public string WindowManuf { get; set; }

        /// <summary>
        /// Tipo di serramento
        /// </summary>
        public string WindowProfile { get; set; }

        /// <summary>
        /// Elenco degli elementi componenti il prodotto
        /// </summary>
        public ElementListType ElementList { get; set; } = new ElementListType();

        /// <summary>
        /// Elenco dei salesorder (Solo per PlaceOrder)
        /// </summary>
        public PlaceOrderType PlaceOrder { get; set; } = new PlaceOrderType();
    }

    /// <summary>
    /// Tipo per la definizione dell'elaborazione di PlaceOrder
    /// </summary>
    public class PlaceOrderType
    {
        /// <summary>
        /// Riferimento di acquisto
        /// </summary>
        public string PurchaseOrderId { get; set; }

        /// <summary>
        /// Provvigione
        /// </summary>
        public string Commission { get; set; }

        /// <summary>
        /// Elenco dei salesorder presenti nella richiesta
        /// </summary>
        public SalesOrderListType SalesOrderList { get; set; } = new SalesOrderListType();
    }

    /// <summary>
    /// Named subclass so items serialize as SalesOrder nodes through the XmlType on SalesOrderType.
    /// </summary>
    public class SalesOrderListType : List<SalesOrderType>
    {

    }

    /// <summary>
    /// Tipo per la definizione di un SalesOrder
    /// </summary>
    [XmlTypeAttribute("SalesOrder")]
    public class SalesOrderType
    {
        /// <summary>
        /// Indice
        /// </summary>
        [XmlAttribute()]
        public int Index { get; set; }

        /// <summary>
        /// Chiave della testata
        /// </summary>
        public string HeaderID { get; set; }

        /// <summary>
        /// Chiave della riga
        /// </summary>
        public string DetailID { get; set; }

        /// <summary>
        /// Tipo di Chiusura
        /// </summary>
        [XmlIgnore()]
        public RolloEnums.RolloShutterType ShutterType { get; set; }

        /// <summary>
        /// Proprietà ausiliaria per la serializzazione
        /// </summary>
        [XmlElement("ShutterType")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int ShutterTypeAsInt { get { return (int)ShutterType; } set { ShutterType = (RolloEnums.RolloShutterType)value; } }

        /// <summary>
        /// Quantità richiesta pari a 1 (si richiedono n righe identiche)
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Prezzo Unitario
        /// </summary>
        public double UnitPrice { get; set; }

        /// <summary>
        /// Provvigione
        /// </summary>
        public string Commission { get; set; }


    }
}
