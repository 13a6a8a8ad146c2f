/*
 * Queue states numbered like the COM QueueStatus; the mapper returns these.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Data
{
    public enum QueueStatus
    {
        Pending = 0,
        Processing = 1,
        Completed = 2,
        Error = 3,
        OnHold = 4,
        NotFound = 5
    }
}
