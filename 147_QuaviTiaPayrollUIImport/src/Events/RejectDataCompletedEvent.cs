using Prism.Events;

namespace QuaviTia.Payroll.UI.Import.Events
{
    /// <summary>
    /// Published once rejecting data completes. Subscribers receive no payload.
    /// </summary>
    public class RejectDataCompletedEvent : PubSubEvent
    {
    }
}
