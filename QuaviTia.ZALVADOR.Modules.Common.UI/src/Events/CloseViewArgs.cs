namespace Common.UI.Events
{

    /// <summary>
    /// Event to notify listeners that the current view needs to be closed.
    /// </summary>
    public class CloseViewArgs
    {
    }
}
