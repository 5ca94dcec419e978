namespace Common.UI.Messaging
{
    /// <summary>
    /// Base of the messages the modules' view models send one another through the MVVM Light
    /// messenger; each derived message carries its own identifier and values.
    /// </summary>
    public abstract class BroadcastMessage
    {
    }
}
