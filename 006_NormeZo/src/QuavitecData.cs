/*
 * Carries one filling position's order, geometry and file data, and is the type that the XML
 * helper reads and writes. The constructor creates all five rectangles, so they are never null on
 * a new object. In code the outcome is a ResultType, but XML stores it as a plain integer through
 * a hidden companion property.
 */
using System;
using System.ComponentModel;

namespace NormeZo
{
    public class QuavitecData
    {
        public int Action { get; set; }
        public string OrderID { get; set; }
        public string NewOrderID { get; set; }
        public string ModelID { get; set; }
        public string PositionID { get; set; }
        public string NewPositionID { get; set; }
        public string Clerk { get; set; }
        public string Commission { get; set; }
        public string Profile { get; set; }
        public string Material { get; set; }
        public int ConstrType { get; set; }
        public int OpeningType { get; set; }
        public int DoorType { get; set; }
        public int MinThickness { get; set; }
        public int MaxThickness { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int FittingOpening { get; set; }
        public int FittingDirection { get; set; }
        public string PictureFileOutside { get; set; }
        public string PictureFileInside { get; set; }
        public string DxfFile { get; set; }
        public string DocumentFile { get; set; }
        public string SketchFiles { get; set; }
        public double FillingPrice { get; set; }
        public string PositionText { get; set; }
        public string Description { get; set; }
        public int Thickness { get; set; }
        public double Ug_Value { get; set; }
        public double Up_Value { get; set; }
        public bool IncludeFrame { get; set; }

        public FillCoord SheetInside { get; set; }
        public FillCoord SheetOutside { get; set; }
        public FillCoord ViewInside { get; set; }
        public FillCoord ViewOutside { get; set; }
        public FillCoord Body { get; set; }

        /// <summary>
        /// Kept out of the XML, because ResultInt32 writes this same value under the element name
        /// Result.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ResultType Result { get; set; }

        /// <summary>
        /// Serialized as the enum's number, so Cancelled, Aborted and NOK all write 2. The setter
        /// casts any integer without checking it, so an undefined number such as 7 is kept as it
        /// is.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Result")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int ResultInt32
        {
            get { return (int)Result; }
            set { Result = (ResultType)value; }
        }

        /// <summary>
        /// XmlSerializer calls this constructor before it fills in the elements, so a rectangle
        /// missing from the file stays all zeros rather than becoming null.
        /// </summary>
        public QuavitecData()
        {
            SheetInside = new FillCoord();
            SheetOutside = new FillCoord();
            ViewInside = new FillCoord();
            ViewOutside = new FillCoord();
            Body = new FillCoord();

        }


    }
}
