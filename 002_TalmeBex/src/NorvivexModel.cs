/*
 * Plain container of settable properties with no logic of its own. NorvivexConvert.ToModel fills
 * it from QuavitecData, copying the two corner points of Body, SheetInside, SheetOutside,
 * ViewInside and ViewOutside into the matching groups of four int properties.
 */
namespace TalmeBex
{
    public class NorvivexModel
    {
        /// <summary>
        /// ToModel stores 0 here when ModelID is null or does not parse as an int.
        /// </summary>
        public int modellid { get; set; }
        /// <summary>
        /// ToModel assigns neither breite, hoehe nor minsheeti through maxsheeto, so after that
        /// call they hold 0.
        /// </summary>
        public int breite { get; set; }
        public int hoehe { get; set; }
        public int sixa { get; set; }
        public int siya { get; set; }
        public int sixb { get; set; }
        public int siyb { get; set; }
        public int soxa { get; set; }
        public int soya { get; set; }
        public int soxb { get; set; }
        public int soyb { get; set; }
        public int vixa { get; set; }
        public int viya { get; set; }
        public int vixb { get; set; }
        public int viyb { get; set; }
        public int voxa { get; set; }
        public int voya { get; set; }
        public int voxb { get; set; }
        public int voyb { get; set; }
        public int bxa { get; set; }
        public int bya { get; set; }
        public int bxb { get; set; }
        public int byb { get; set; }
        public int minstaerke { get; set; }
        public int maxstaerke { get; set; }
        public int minsheeti { get; set; }
        public int maxsheeti { get; set; }
        public int minsheeto { get; set; }
        public int maxsheeto { get; set; }
        /// <summary>
        /// ToModel writes "L" or "R" from the fitting direction, and an empty string for any other
        /// direction.
        /// </summary>
        public string din { get; set; }
        public int konstruktion { get; set; }
        public string pos { get; set; }
        public string tuertyp { get; set; }
        public string material { get; set; }
    }
}
