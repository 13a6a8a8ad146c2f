/*
 * Kinds of detail line, read through the COM IDetail.Type property.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public enum DetailType
    {
        Summary = 0,
        Pricing = 1,
        Order = 2,
        Proofing = 3
    }
}
