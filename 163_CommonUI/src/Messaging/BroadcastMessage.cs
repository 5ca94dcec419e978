namespace Common.UI.Messaging
{
    /// <summary>
    /// Base of the messages the modules' view models send one another through the messenger; each
    /// message type carries its own id and data.
    /// </summary>
    public abstract class BroadcastMessage
    {
    }
}
