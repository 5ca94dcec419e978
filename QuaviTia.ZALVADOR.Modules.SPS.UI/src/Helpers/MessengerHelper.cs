namespace SPS.UI.Helpers
{
    using GalaSoft.MvvmLight.Messaging;

    /// <summary>
    /// Messages for every listener in the process (the default messenger), such as a change of
    /// the module's settings.
    /// </summary>
    public class MessengerHelper
    {
        public enum GlobalMessageEnum
        {
            SettingsChanged
        }

        public static void SendMessage<T>(T message)
        {
            Messenger.Default.Send(message);
        }

        public static void SendGlobalMessage(GlobalMessageEnum message)
        {
            SendMessage(message);
        }
    }
}
