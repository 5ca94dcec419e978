namespace SDK.API.Interfaces
{
    /// <summary>
    /// An event the SDK publishes to its clients through IEventBus (progress, cancel).
    /// </summary>
    public interface ISdkEventDTO
    {
    }
}
