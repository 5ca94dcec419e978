using Prism.Events;

namespace QuaviTia.Payroll.UI.Import.Events
{
    /// <summary>
    /// Published once an import completes. Subscribers receive no payload.
    /// </summary>
    public class ImportCompletedEvent : PubSubEvent
    {
    }
}
