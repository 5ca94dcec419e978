/*
 * Static wrappers over the default MVVM Light messenger. SendMessage broadcasts any typed message,
 * and the global variants send, or subscribe an action to, GlobalMessageEnum values.
 */
using GalaSoft.MvvmLight.Messaging;
using System;

namespace AE.UI.Helpers
{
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

        public static void RegisterForGlobalMessage(GlobalMessageEnum message, object recipient, Action<GlobalMessageEnum> action)
        {
            Messenger.Default.Register<GlobalMessageEnum>(recipient, action);
        }
    }
}
