/*
 * Reads and writes objects as XML files with XmlSerializer. The QuavitecData overloads just call
 * the generic versions with that type.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace NormeZo
{
    public static class ZalderenFillingHelperXml
    {
        public static QuavitecData LoadFromXml(string fileName)
        {
            return LoadFromXml<QuavitecData>(fileName);
        }

        public static void SaveToXml(QuavitecData value, string fileName)
        {
            SaveToXml<QuavitecData>(value, fileName);
        }

        public static T LoadFromXml<T>(string fileName)
        {
            // FileMode.Open throws if the file does not exist. The stream is closed when the
            // method returns or the read fails.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                return (T)xmlSerializer.Deserialize(stream);
            }
        }

        public static void SaveToXml<T>(T data, string fileName)
        {
            // FileMode.Create replaces any existing file from the start. The text goes through a
            // UTF-8 StreamWriter.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                StreamWriter sw = new StreamWriter(stream, System.Text.Encoding.UTF8);
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                xmlSerializer.Serialize(sw, data);
            }
        }
    }
}
