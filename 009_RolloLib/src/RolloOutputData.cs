using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RolloLib
{
    /// <summary>
    /// Dati di Output di Rollo
    /// </summary>
    [XmlRootAttribute("RolloOutputData")]
    public class RolloOutputDataType
    {
        /// <summary>
        /// Chiave della testata (utile se l'input era incompleto)     
        /// </summary>
        public string HeaderID { get; set; }

        /// <summary>
        /// Chiave del detail (utile se l'input era incompleto)
        /// </summary>
        public string DetailID { get; set; }

        /// <summary>
        /// Descrizione da riportare usata in stampe e viste Datagrid per definire sinteticamente il prodotto
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Prezzo calcolato se possibile
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Esito dell'operazione
        /// </summary>

        [XmlIgnore()]
        public RolloEnums.RolloResult Result { get; set; }

        /// <summary>
        /// Proprietà ausiliaria per la serializzazione
        /// </summary>
        [XmlElement("Result")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int ResultAsInt32 { get { return (int)Result; } set { Result = (RolloEnums.RolloResult)value; } }

        /// <summary>
        /// Sistema calcolato in output del'analisi RawData
        /// </summary>
        public string System { get; set; }

        /// <summary>
        /// TipoCassa  calcolato in output del'analisi RawData
        /// </summary>
        public string BoxSize { get; set; }

        /// <summary>
        /// Connessione calcolato in output del'analisi RawData
        /// </summary>
        public string ConnectionProfileType { get; set; }

        /// <summary>
        /// Fornitore del serramento calcolato in output del'analisi RawData
        /// </summary>
        public string WindowManuf { get; set; }

        /// <summary>
        /// Tipo di serramento calcolato in output del'analisi RawData
        /// </summary>
        public string WindowProfile { get; set; }

        /// <summary>
        /// Elenco degli elementi componenti il prodotto
        /// </summary>
        public ElementListType ElementList { get; set; } = new ElementListType();

        /// <summary>
        /// Response della richiesta PlaceOrder (Solo X PlaceOrder)
        /// </summary>
        public PlaceOrderResponseType PlaceOrderResponse { get; set; } = new PlaceOrderResponseType();


    }

    /// <summary>
    /// Tipo per la definizione della response di  PlaceOrder
    /// </summary>
    public class PlaceOrderResponseType
    {
        /// <summary>
        /// Esito della chiamata
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Descrizione di quanto avvenuto in caso di errore
        /// </summary>
        public string Description { get; set; }
    }
}
