/*
 * Holds one rectangle as two corner points, with each coordinate stored as an XML attribute.
 */
using System.Xml.Serialization;

namespace NormeZo
{
    public class FillCoord
    {
        [XmlAttribute]
        public int x1 { get; set; }
        [XmlAttribute]
        public int y1 { get; set; }
        [XmlAttribute]
        public int x2 { get; set; }
        [XmlAttribute]
        public int y2 { get; set; }
    }
}
