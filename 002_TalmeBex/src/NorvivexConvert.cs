using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Runtime.Serialization;
using NormeZo;

namespace TalmeBex
{
    /// <summary>
    /// Stateless helpers: each call builds its own serializer and stream, so calls share nothing.
    /// Also maps QuavitecData onto NorvivexModel.
    /// </summary>
    public static class NorvivexConvert
    {
        #region JSON

        /// <summary>
        /// Serializes an object value in the form of a JSON result object
        /// </summary>
        /// <typeparam name="T">Serializable object type</typeparam>
        /// <param name="value">Serialized value</param>
        /// <returns>JSON object</returns>
        public static string ToJSon<T>(T value)
        {
            var result = default(string);

            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);

                // ToArray returns only the written bytes, whereas GetBuffer would add the stream's
                // unused capacity as trailing zero characters.
                result = System.Text.Encoding.UTF8.GetString(stream.ToArray());
            }

            return result;
        }

        /// <summary>
        /// Deserialize a JSON object value in the form of a object value
        /// </summary>
        /// <typeparam name="T">Serializable object type</typeparam>
        /// <param name="value">Serialized value</param>
        /// <returns>Serializable object</returns>
        public static T FromJSon<T>(string value)
        {
            var result = default(T);

            var serializer = new DataContractJsonSerializer(typeof(T));

            // A null value throws NullReferenceException here, before any parsing.
            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(value.ToCharArray())))
            {
                result = (T) serializer.ReadObject(stream);
            }

            return result;
        }

        #endregion JSON


        #region Xml

        /// <summary>
        /// Deserialize a object value from its xml object value
        /// </summary>
        /// <typeparam name="T">Serializable object type</typeparam>
        /// <param name="value">Serialized value</param>
        /// <returns>Serializable object</returns>
        public static T FromXml<T>(string value)
        {
            var result = default(T);

            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(value)))
            {
                var serializer = new DataContractSerializer(typeof(T));

                result = (T) serializer.ReadObject(stream);
            }

            return result;
        }

        #endregion Xml



        #region ToModel

        /// <summary>
        /// breite, hoehe and the minsheet/maxsheet members are not assigned here and stay 0. A null
        /// data throws.
        /// </summary>
        public static NorvivexModel ToModel(QuavitecData data)
        {
            var model = new NorvivexModel();

            model.bxa = data.Body.x1;
            model.bya = data.Body.y1;
            model.bxb = data.Body.x2;
            model.byb = data.Body.y2;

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

            model.minstaerke = data.MinThickness;
            model.maxstaerke = data.MaxThickness;

            // Only Links and Rechts give a letter; any other value yields an empty string, not
            // null.
            switch ((DrehRichtTyp)data.FittingDirection)
            {
                case DrehRichtTyp.Links: model.din = "L"; break;
                case DrehRichtTyp.Rechts: model.din = "R"; break;
                default: model.din = ""; break;
            }

            model.konstruktion = data.ConstrType;
            model.material = data.Material;
            model.modellid = TextToInt(data.ModelID);
            model.pos = data.PositionID;

            // Enum.GetName returns null for a value that is no defined TuerTyp member, so tuertyp
            // may be null.
            model.tuertyp = Enum.GetName(typeof(TuerTyp), (TuerTyp)data.DoorType);

            return model;
        }

        /// <summary>
        /// Null, non-numeric or out-of-range text gives 0, since TryParse leaves i at 0 on failure:
        /// "15" gives 15, while "15a" and "3000000000" give 0.
        /// </summary>
        private static int TextToInt(string s)
        {
            int i = 0;

            if (s != null)
                int.TryParse(s, out i);

            return i;
        }

        #endregion ToModel
    }
}
