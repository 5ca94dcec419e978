namespace SPS.UI.Messaging
{
    /// <summary>
    /// What happened, for the module's view models: processing started or ended (with the text to
    /// show while it runs), all data being refreshed from the service, or the refresh done.
    /// </summary>
    public enum GeneralMessagesEnum
    {
        ProcessingStarted,
        ProcessingComplete,
        RefreshingAllData,
        DataRefreshed
    }

    /// <summary>
    /// A message the module's view models send one another through the messenger.
    /// </summary>
    public class GeneralMessage
    {
        public GeneralMessage(GeneralMessagesEnum messageId)
        {
            MessageId = messageId;
        }

        public GeneralMessagesEnum MessageId { get; }

        public string Message { get; set; }
    }
}
