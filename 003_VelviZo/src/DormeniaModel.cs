/*
 * Request record describing a door model for the configurator service. DormeniaConvert.ToModel
 * fills its identifiers, hinge side, door type and the coordinates of five rectangles.
 * DataContract and DataMember mark every property for the data-contract serialisers.
 * DormeniaModelList gives a list of these records its own named type.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VelviZo
{
    [DataContract]
    public class DormeniaModelJson
    {
        [DataMember]
        public string modellid { get; set; }
        /// <summary>
        /// Coordinate names combine a rectangle prefix (si, so, vi, vo or b for SheetInside,
        /// SheetOutside, ViewInside, ViewOutside and Body) with an axis and a corner. "a" is taken
        /// from x1/y1 and "b" from x2/y2, so sixb holds SheetInside.x2.
        /// </summary>
        [DataMember]
        public int sixa { get; set; }
        [DataMember]
        public int siya { get; set; }
        [DataMember]
        public int sixb { get; set; }
        [DataMember]
        public int siyb { get; set; }
        [DataMember]
        public int soxa { get; set; }
        [DataMember]
        public int soya { get; set; }
        [DataMember]
        public int soxb { get; set; }
        [DataMember]
        public int soyb { get; set; }
        [DataMember]
        public int vixa { get; set; }
        [DataMember]
        public int viya { get; set; }
        [DataMember]
        public int vixb { get; set; }
        [DataMember]
        public int viyb { get; set; }
        [DataMember]
        public int voxa { get; set; }
        [DataMember]
        public int voya { get; set; }
        [DataMember]
        public int voxb { get; set; }
        [DataMember]
        public int voyb { get; set; }
        [DataMember]
        public int bxa { get; set; }
        [DataMember]
        public int bya { get; set; }
        [DataMember]
        public int bxb { get; set; }
        [DataMember]
        public int byb { get; set; }

        /// <summary>
        /// ToModel does not set these six limits, so they are 0 unless a caller assigns them.
        /// </summary>
        [DataMember]
        public int minthickness { get; set; }
        [DataMember]
        public int maxthickness { get; set; }
        [DataMember]
        public int minsheeti { get; set; }
        [DataMember]
        public int maxsheeti { get; set; }
        [DataMember]
        public int minsheeto { get; set; }
        [DataMember]
        public int maxsheeto { get; set; }
        /// <summary>
        /// "R", "L" or empty, as ToModel derives it from FittingDirection.
        /// </summary>
        [DataMember]
        public string din { get; set; }
        [DataMember]
        public int construction { get; set; }
        [DataMember]
        public string posId { get; set; }
        [DataMember]
        public string tuertyp { get; set; }
        [DataMember]
        public string material { get; set; }
    }

    /// <summary>
    /// Adds no members and behaves exactly like List&lt;DormeniaModelJson&gt;.
    /// </summary>
    public class DormeniaModelList : List<DormeniaModelJson>
    { 
    }
}
