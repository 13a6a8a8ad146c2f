/*
 * Converts data between the application and the configurator service. It serialises any object to
 * JSON text, maps NormeZo.QuavitecData into the DormeniaModelJson request, and turns the text-only
 * DormeniaConfigurationJson reply into a typed DormeniaConfiguration. Number parsing never throws;
 * text that is missing or cannot be parsed becomes 0.
 */
using Newtonsoft.Json;
using System.Globalization;
using System.IO;
using System.IO.Compression;


namespace VelviZo
{
    public static class DormeniaConvert
    {
        /// <summary>
        /// Property names are written without quotes, so an object with modellid "5" comes out as
        /// {modellid:"5"} rather than {"modellid":"5"}.
        /// </summary>
        public static string ToJSon<T>( T value)
        {
            JsonSerializer jSer = new JsonSerializer();
            StringWriter jsonText = new StringWriter();
            using (JsonTextWriter jWriter = new JsonTextWriter(jsonText))
            {
                jWriter.QuoteName = false;
                jSer.Serialize(jWriter, value);
            }
            // The writer has been flushed by the using block by now, so the StringWriter holds the
            // complete text.
            return jsonText.ToString();
        }

        public static DormeniaModelJson ToModel(NormeZo.QuavitecData data)
        {
            DormeniaModelJson model = new DormeniaModelJson();

            // FittingDirection 1 maps to "R", 2 to "L", and any other value to an empty string.
            string dir = "";
            if (data.FittingDirection == 1) dir = "R";
            else if (data.FittingDirection == 2) dir = "L";
            // Enum.GetName returns the member name, or null when DoorType matches no named member
            // of TuerTyp.
            string door = System.Enum.GetName(typeof(NormeZo.TuerTyp), data.DoorType);

            model.modellid = data.ModelID.ToString();
            model.posId = data.PositionID;
            model.din = dir;
            model.tuertyp = door;
            model.material = data.Material;
            model.construction = data.ConstrType;
            // Each of the four rectangles (sheet inside, sheet outside, view inside, view outside)
            // and the body is copied as two corners: x1/y1 go to the "a" fields and x2/y2 to the
            // "b" fields. The min/max thickness and sheet fields are not set and stay 0.
            model.sixa = data.SheetInside.x1;
            model.siya = data.SheetInside.y1;
            model.sixb = data.SheetInside.x2;
            model.siyb = data.SheetInside.y2;
            model.soxa = data.SheetOutside.x1;
            model.soya = data.SheetOutside.y1;
            model.soxb = data.SheetOutside.x2;
            model.soyb = data.SheetOutside.y2;
            model.vixa = data.ViewInside.x1;
            model.viya = data.ViewInside.y1;
            model.vixb = data.ViewInside.x2;
            model.viyb = data.ViewInside.y2;
            model.voxa = data.ViewOutside.x1;
            model.voya = data.ViewOutside.y1;
            model.voxb = data.ViewOutside.x2;
            model.voyb = data.ViewOutside.y2;
            model.bxa = data.Body.x1;
            model.bya = data.Body.y1;
            model.bxb = data.Body.x2;
            model.byb = data.Body.y2;

            return model;
        }

        #region DecodeConfiguration 
        /// <summary>
        /// A null colour gives null instead of an empty record.
        /// </summary>
        private static DormeniaFarbe ToFarbe(DormeniaFarbeJson value)
        {
            DormeniaFarbe res = null;
            if (value != null)
            {
                res = new DormeniaFarbe();
                res.farbbereiche_language1 = value.farbbereiche_language1;
                res.farbbezeichnung_language1 = value.farbbezeichnung_language1;
                res.ralton = value.ralton;
            }
            return res;
        }

        /// <summary>
        /// value must not be null because it is dereferenced at once. Text members are copied as
        /// they are, and numeric members go through TextToInt or TextToDouble.
        /// </summary>
        public static DormeniaConfiguration ToConf(DormeniaConfigurationJson value)
        {
            // false leaves the colour members null, and ToConf does not set them afterwards.
            DormeniaConfiguration res = new DormeniaConfiguration(false);
            res.Fehler = value.Fehler;
            res.PosID = value.PosID;
            res.Kurztext = value.Kurztext;
            res.Staerke = TextToInt(value.Staerke);
            res.Picture_inside = value.Picture_inside;
            res.Picture_outside = value.Picture_outside;
            res.Currency = value.Currency;
            res.Price = TextToDouble(value.Price);
            res.Ug = TextToDouble(value.Ug);
            res.Psi = TextToDouble(value.Psi);
            res.U_Doorpanel = TextToDouble(value.U_Doorpanel);

            res.posnr = value.posnr;
            res.modellnr = value.modellnr;
            res.breite = TextToInt(value.breite);
            res.hoehe = TextToInt(value.hoehe);
            res.dicke = TextToInt(value.dicke);
            res.bezeichnung_language1 = value.bezeichnung_language1;
            res.positionstext_language1 = value.positionstext_language1;
            res.ug_wert = TextToDouble(value.ug_wert);
            res.psi_wert = TextToDouble(value.psi_wert);
            res.up_wert = TextToDouble(value.up_wert);
            res.preis = TextToDouble(value.preis);
            res.bruttopreis = TextToDouble(value.bruttopreis);
            res.nettopreis = TextToDouble(value.nettopreis);
            res.currency = value.currency;
            res.liefertage = TextToInt(value.liefertage);
            res.gewicht = TextToDouble(value.gewicht);
            res.deckschicht_aussen = TextToDouble(value.deckschicht_aussen);
            res.deckschicht_innen = TextToDouble(value.deckschicht_innen);
            res.Modelltext = value.Modelltext;
            res.Verglasung = value.Verglasung;
            res.Order = value.Order;
            res.Angebotstext = value.Angebotstext;

            return res;
        }


        /// <summary>
        /// Parses with the invariant culture, as the service writes a decimal point; null or
        /// unparseable text gives 0.
        /// </summary>
        private static double TextToDouble(string s)
        {
            double res = 0;
            if (s != null)
            {
                // AllowThousands lets a comma act as a group separator, so "1,234.5" gives 1234.5.
                // On failure TryParse writes 0 into res.
                double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out res);
            }
            return res;
        }

        private static int TextToInt(string s)
        {
            int res = 0;
            if (s != null)
            {
                // This overload uses NumberStyles.Integer and the current culture, so "12.0" or
                // "1,200" fail and give 0.
                int.TryParse(s, out res);
            }
            return res;
        }

        #endregion 
    }
}
