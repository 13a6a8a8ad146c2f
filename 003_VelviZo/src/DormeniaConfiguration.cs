/*
 * Holds the door configuration returned by the configurator service in two shapes.
 * DormeniaConfigurationJson keeps every reply value as text, as DormeniaService reads it, and
 * Newtonsoft serialises only its marked members. DormeniaConfiguration is the typed result that
 * DormeniaConvert.ToConf fills by copying text fields and parsing numbers. Colour objects exist in
 * both shapes, and the constructor flag decides whether they start empty or null.
 */
using Newtonsoft.Json;

namespace VelviZo
{
    #region Konfiguration 

    /// <summary>
    /// Typed colour record matching DormeniaFarbeJson field for field.
    /// </summary>
    public class DormeniaFarbe
    {
        public string farbbereiche_language1 { get; set; }
        public string farbbezeichnung_language1 { get; set; }
        public string ralton { get; set; }
    }

    /// <summary>
    /// Typed configuration produced by DormeniaConvert.ToConf. ToConf sets the text members and the
    /// parsed numbers, but not farbe, aussenfarbe, innenfarbe, glas, aussenzubehoer or zubehoer, so
    /// those stay at their constructor state.
    /// </summary>
    public class DormeniaConfiguration
    {
        /// <summary>
        /// Copied unchanged from the reply's "Fehler" element; it is null when the reply has none.
        /// </summary>
        public string Fehler { get; set; }

        public string PosID { get; set; }
        public string Kurztext { get; set; }
        /// <summary>
        /// Integer members here and below get 0 when the reply value is missing or is not a whole
        /// number, as TextToInt returns for both cases.
        /// </summary>
        public int Staerke { get; set; }
        public string Picture_inside { get; set; }
        public string Picture_outside { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Double members here and below are parsed with the invariant culture, so "12.5" gives
        /// 12.5 and missing or bad text gives 0.
        /// </summary>
        public double Price { get; set; }
        public double Ug { get; set; }
        public double Psi { get; set; }
        public double U_Doorpanel { get; set; }

        public string posnr { get; set; }
        public string modellnr { get; set; }
        public int breite { get; set; }
        public int hoehe { get; set; }
        public int dicke { get; set; }
        public string bezeichnung_language1 { get; set; }
        public string positionstext_language1 { get; set; }
        public double ug_wert { get; set; }
        public double psi_wert { get; set; }
        public double up_wert { get; set; }
        public double preis { get; set; }
        public double bruttopreis { get; set; }
        public double nettopreis { get; set; }
        public string currency { get; set; }
        public int liefertage { get; set; }
        public double gewicht { get; set; }
        public double deckschicht_aussen { get; set; }
        public double deckschicht_innen { get; set; }
        public string Modelltext { get; set; }
        public string Verglasung { get; set; }
        public string Order { get; set; }
        public string Angebotstext { get; set; }

        public DormeniaFarbe farbe { get; set; }
        public DormeniaFarbe aussenfarbe { get; set; }
        public DormeniaFarbe innenfarbe { get; set; }
        public string glas { get; set; }
        public string aussenzubehoer { get; set; }
        public string zubehoer { get; set; }

        /// <summary>
        /// With withInit true the three colour records start as empty objects, so callers can set
        /// their fields without null checks. ToConf passes false, which leaves them null.
        /// </summary>
        public DormeniaConfiguration(bool withInit)
        {
            if (withInit)
            {
                farbe = new DormeniaFarbe();
                aussenfarbe = new DormeniaFarbe();
                innenfarbe = new DormeniaFarbe();
            }
        }
    }

    #endregion

    #region Json 


    /// <summary>
    /// Under OptIn only members carrying [JsonProperty] are read or written by Newtonsoft.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DormeniaFarbeJson
    {
        [JsonProperty]
        public string farbbereiche_language1 { get; set; }

        [JsonProperty]
        public string farbbezeichnung_language1 { get; set; }

        [JsonProperty]
        public string ralton { get; set; }
    }

    /// <summary>
    /// Raw form of the service reply: every value is kept as text so parsing failures are deferred
    /// to DormeniaConvert.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DormeniaConfigurationJson
    {
        /// <summary>
        /// Has no [JsonProperty], so Newtonsoft serialisation skips it. DormeniaService still fills
        /// it from the reply's "Fehler" element.
        /// </summary>
        public string Fehler { get; set; }

        [JsonProperty]
        public string PosID { get; set; }

        [JsonProperty]
        public string Kurztext { get; set; }

        /// <summary>
        /// Numbers are kept as text here; conversion and its fallback to 0 happen in
        /// DormeniaConvert.
        /// </summary>
        [JsonProperty]
        public string Staerke { get; set; }

        [JsonProperty]
        public string Picture_inside { get; set; }

        [JsonProperty]
        public string Picture_outside { get; set; }

        [JsonProperty]
        public string Currency { get; set; }

        [JsonProperty]
        public string Price { get; set; }

        [JsonProperty]
        public string Ug { get; set; }

        [JsonProperty]
        public string Psi { get; set; }

        /// <summary>
        /// The service reply names this value "U-Doorpanel" with a hyphen, and DormeniaService maps
        /// it to this member by hand.
        /// </summary>
        [JsonProperty]
        public string U_Doorpanel { get; set; }

        [JsonProperty]
        public string posnr { get; set; }

        [JsonProperty]
        public string modellnr { get; set; }

        [JsonProperty]
        public string breite { get; set; }

        [JsonProperty]
        public string hoehe { get; set; }

        [JsonProperty]
        public string dicke { get; set; }

        [JsonProperty]
        public string bezeichnung_language1 { get; set; }

        [JsonProperty]
        public string positionstext_language1 { get; set; }

        [JsonProperty]
        public string ug_wert { get; set; }

        [JsonProperty]
        public string psi_wert { get; set; }

        [JsonProperty]
        public string up_wert { get; set; }

        [JsonProperty]
        public string preis { get; set; }

        [JsonProperty]
        public string bruttopreis { get; set; }

        [JsonProperty]
        public string nettopreis { get; set; }

        [JsonProperty]
        public string currency { get; set; }

        [JsonProperty]
        public string liefertage { get; set; }

        [JsonProperty]
        public string gewicht { get; set; }

        [JsonProperty]
        public string deckschicht_aussen { get; set; }

        [JsonProperty]
        public string deckschicht_innen { get; set; }

        [JsonProperty]
        public string Modelltext { get; set; }

        [JsonProperty]
        public string Verglasung { get; set; }

        [JsonProperty]
        public string Order { get; set; }

        [JsonProperty]
        public string Angebotstext { get; set; }

        /// <summary>
        /// The three nested colour records are not read by DormeniaService.GetConf, so after that
        /// call they remain null.
        /// </summary>
        [JsonProperty]
        public DormeniaFarbeJson farbe { get; set; }

        [JsonProperty]
        public DormeniaFarbeJson aussenfarbe { get; set; }

        [JsonProperty]
        public DormeniaFarbeJson innenfarbe { get; set; }

        [JsonProperty]
        public string glas { get; set; }

        [JsonProperty]
        public string aussenzubehoer { get; set; }

        [JsonProperty]
        public string zubehoer { get; set; }

        /// <summary>
        /// Same rule as DormeniaConfiguration: true creates empty colour records, and false, used
        /// by DormeniaService, leaves them null.
        /// </summary>
        public DormeniaConfigurationJson(bool withInit)
        {
            if (withInit)
            {
                farbe = new DormeniaFarbeJson();
                aussenfarbe = new DormeniaFarbeJson();
                innenfarbe = new DormeniaFarbeJson();
            }
        }
    }
    #endregion

}
