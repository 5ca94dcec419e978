/*
 * Three worker categories; Jobholder is 0 and therefore the default value.
 */
namespace Autoenrolment.DomainServices
{
    public enum WorkerStatus
    {
        Jobholder,
        EntitledWorker,
        Other
    }
}
