/*
 * Value-type tags; numbering does not follow grouping, e.g. DateTimeArray is 12, after Unassigned
 * at 11.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public enum DataType
    {
        Boolean = 0,
        String = 1,
        Number = 2,
        DateTime = 3,
        BooleanArray = 4,
        StringArray = 5,
        NumberArray = 6,
        Collection = 7,
        CollectionArray = 8,
        ArrayArray = 9,
        UnassignedArray = 10,
        Unassigned = 11,
        DateTimeArray = 12
    }
}
