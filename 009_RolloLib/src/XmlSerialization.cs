/*
 * Wraps XmlSerializer to write an object to a file or a string and to read it back. Every method
 * builds the serializer for the type argument T, not for the object's runtime type. The readers
 * return default(T), without throwing, when the file does not exist or the string is null or
 * empty.
 */
using System.IO;
using System.Xml.Serialization;

namespace RolloLib
{
    /// <summary>
    /// Classe di utilità per la serializzazione/deserializzazione
    /// Tutti gli oggetti possono essere serializzati/deserializzati
    /// </summary>
    public static class XmlSerialization
    {
        //Serializzazione
        public static void Serialize<T>(string file, object obj)
        {
            // Passing false overwrites an existing file instead of appending to it.
            using (StreamWriter sw = new StreamWriter(file, false))
            {
                XmlSerializer XmlSer = new XmlSerializer(typeof(T));
                XmlSer.Serialize(sw, obj);
            }
        }

        //Serializzazione
        public static string Serialize<T>(object obj)
        {
            string sXML = null;

            using (MemoryStream XmlMemStr = new MemoryStream())
            {
                XmlSerializer XmlSer = new XmlSerializer(typeof(T));
                XmlSer.Serialize(XmlMemStr, obj);

                XmlMemStr.Position = 0;
                // The bytes in the stream are decoded as UTF-8 to form the returned string.
                sXML = System.Text.Encoding.UTF8.GetString(XmlMemStr.ToArray());
            }

            return sXML;
        }

        //Deserializzazione
        public static T Deserialize<T>(string file)
        {
            T theObj = default(T);
            if (File.Exists(file))
            {
                // Here false turns off byte-order-mark detection of the file's encoding.
                using (StreamReader sr = new StreamReader(file, false))
                {
                    XmlSerializer XmlSer = new XmlSerializer(typeof(T));
                    theObj = (T)XmlSer.Deserialize(sr);
                }
            }

            return theObj;
        }

        public static T DeserializeString<T>(string objData)
        {
            T theObj = default(T);
            if (objData != null && objData.Length > 0)
            {
                using (TextReader sr = new StringReader(objData))
                {
                    XmlSerializer XmlSer = new XmlSerializer(typeof(T));
                    theObj = (T)XmlSer.Deserialize(sr);
                }
            }

            return theObj;
        }
    }
}
