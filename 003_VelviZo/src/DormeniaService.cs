/*
 * Calls the configurator web service and parses its configuration reply. Each service method opens
 * its own PsQuavitecSoapClient inside a using block, so no client is shared between calls. A
 * configuration reply arrives as JSON text. JsonReaderWriterFactory turns it into an XML tree, and
 * each wanted value is read by element name as a raw string into DormeniaConfigurationJson. Copy
 * and delete results are reported as true only when the service answers "done".
 */
using System;
using System.Text;
using System.ServiceModel;
using VelviZo.DormeniaSvc;

using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;

namespace VelviZo
{
    public class DormeniaService
    {
        /// <summary>
        /// text must not be null. Empty text leaves conf null, and otherwise conf gets every listed
        /// top-level value as a string.
        /// </summary>
        public void GetConf(out DormeniaConfigurationJson conf, string text)
        {
            conf = null;
            if (text.Length > 0)
            {
                conf = new DormeniaConfigurationJson(false);
                // The JSON reader maps each top-level property to a child element of the root
                // named after its key, with the value as element text. Default quotas apply.
                using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(text.ToCharArray()),
                                                                                    new XmlDictionaryReaderQuotas()))
                {
                    XElement root = XElement.Load(reader);
                    conf.Fehler = ReadString(root, "Fehler");
                    conf.PosID = ReadString(root, "PosID");
                    conf.Kurztext = ReadString(root, "Kurztext");
                    conf.Staerke = ReadString(root, "Staerke");
                    conf.Picture_inside = ReadString(root, "Picture_inside");
                    conf.Picture_outside = ReadString(root, "Picture_outside");
                    conf.Currency = ReadString(root, "Currency");
                    conf.Price = ReadString(root, "Price");
                    conf.Ug = ReadString(root, "Ug");
                    conf.Psi = ReadString(root, "Psi");
                    // The reply key uses a hyphen, unlike the member name.
                    conf.U_Doorpanel = ReadString(root, "U-Doorpanel");
                    conf.Angebotstext = ReadString(root, "Angebotstext");
                    conf.Order = ReadString(root, "Order");
                    conf.posnr = ReadString(root, "posnr");
                    conf.modellnr = ReadString(root, "modellnr");
                    conf.breite = ReadString(root, "breite");
                    conf.hoehe = ReadString(root, "hoehe");
                    conf.dicke = ReadString(root, "dicke");
                    conf.bezeichnung_language1 = ReadString(root, "bezeichnung_language1");
                    conf.positionstext_language1 = ReadString(root, "positionstext_language1");
                    conf.ug_wert = ReadString(root, "ug_wert");
                    conf.psi_wert = ReadString(root, "psi_wert");
                    conf.up_wert = ReadString(root, "up_wert");
                    conf.preis = ReadString(root, "preis");
                    conf.bruttopreis = ReadString(root, "bruttopreis");
                    conf.nettopreis = ReadString(root, "nettopreis");
                    conf.currency = ReadString(root, "currency");
                    conf.liefertage = ReadString(root, "liefertage");
                    conf.gewicht = ReadString(root, "gewicht");
                    conf.deckschicht_aussen = ReadString(root, "deckschicht_aussen");
                    conf.deckschicht_innen = ReadString(root, "deckschicht_innen");
                    conf.Modelltext = ReadString(root, "Modelltext");
                    conf.Verglasung = ReadString(root, "Verglasung");
                    conf.Order = ReadString(root, "Order");
                    conf.Angebotstext = ReadString(root, "Angebotstext");
                }
            }
        }

        #region Json

        public void GetConf(out DormeniaConfigurationJson conf, string token, string transKey, string posId)
        {
            String configJson = "";
            using (PsQuavitecSoapClient psAdlo = new PsQuavitecSoapClient())
            {
                // The client is disposed before parsing, so only the reply string is kept. An
                // empty reply leaves conf null.
                configJson = psAdlo.GetConfiguration(transKey, posId);
            }
            GetConf(out conf, configJson);
        }

        public void GetStatus()
        {
            using (PsQuavitecSoapClient psAdlo = new PsQuavitecSoapClient())
            {
            }
        }

        public void GetSessionStatus()
        {
            using (PsQuavitecSoapClient psAdlo = new PsQuavitecSoapClient())
            {
            }
        }

        public bool CopyPos(string token, string srcTransKey, string srcPosId, string desTransKey, string desPosId)
        {
            using (PsQuavitecSoapClient psAdlo = new PsQuavitecSoapClient())
            {
                // The reply is lowercased before the comparison, so "Done" and "DONE" also give
                // true. Any other text gives false.
                return (psAdlo.CopyPos(srcTransKey, srcPosId, desTransKey, desPosId).ToLower().Equals("done"));
            }
        }

        public bool DeletePos(string token, string transKey, string posId)
        {
            using (PsQuavitecSoapClient psAdlo = new PsQuavitecSoapClient())
            {
                return (psAdlo.DeletePos(transKey, posId).ToLower().Equals("done"));
            }
        }
              
        #endregion

        #region Hilfsfunktionen 

        /// <summary>
        /// A missing element returns defValue, which is null unless a caller passes one. An element
        /// that is present but empty returns its text, an empty string.
        /// </summary>
        private string ReadString(XElement parent, string name, string defValue = null)
        {
            string ret = defValue;
            XElement child = parent.Element(name);
            if (child != null)
            {
                ret = child.Value;
            }
            return ret;
        }
        #endregion
    }
}
