using System;
using System.Windows;

namespace Druid.MVVM.WPF.Services
{
    /// <summary>The kind of a message, which sets its icon. Upper-case names are the same kinds.</summary>
    public enum MessageTypeEnum
    {
        Information,
        Info = Information,
        INFO = Information,
        InfoOk,
        OK,
        OKOnly,
        DefaultOk,
        Question,
        Prompt,
        Warning,
        WARNING = Warning,
        Exclamation,
        Error,
        ERROR = Error,
        ErrorOk,
        Danger
    }

    /// <summary>The button a message was closed with. YES is the same answer as Yes.</summary>
    public enum MessageResultEnum
    {
        None,
        OK,
        Cancel,
        Yes,
        YES = Yes,
        No
    }

    /// <summary>
    /// A message to show: its kind, caption, text and buttons. When the user answers, SendResult
    /// records the answer in Result and hands these arguments to the callback.
    /// </summary>
    public class MessageArgs
    {
        private readonly Action<MessageArgs> _callback;

        public MessageArgs(MessageTypeEnum messageType, string caption, string message)
            : this(messageType, caption, message, null, MessageBoxButton.OK)
        {
        }

        public MessageArgs(MessageTypeEnum messageType, string caption, string message, MessageBoxButton buttons)
            : this(messageType, caption, message, null, buttons)
        {
        }

        public MessageArgs(MessageTypeEnum messageType, string caption, string message, Action<MessageArgs> callback)
            : this(messageType, caption, message, callback, MessageBoxButton.OK)
        {
        }

        public MessageArgs(MessageTypeEnum messageType, string caption, string message, Action<MessageArgs> callback, MessageBoxButton buttons)
        {
            MessageType = messageType;
            Caption = caption;
            Message = message;
            _callback = callback;
            Buttons = buttons;
        }

        public MessageTypeEnum MessageType { get; }

        public string Caption { get; set; }

        public string Message { get; set; }

        /// <summary>Further detail shown below the message, if any.</summary>
        public string Details { get; set; }

        public MessageBoxButton Buttons { get; }

        /// <summary>Shown in a window of its own even where messages are normally embedded in the view.</summary>
        public bool ForceModal { get; set; }

        /// <summary>Confirms itself with the positive button after a few seconds.</summary>
        public bool IsTimed { get; set; }

        public MessageResultEnum Result { get; private set; }

        public bool ShowNegative => Buttons == MessageBoxButton.YesNo || Buttons == MessageBoxButton.YesNoCancel;

        public bool ShowCancel => Buttons == MessageBoxButton.OKCancel || Buttons == MessageBoxButton.YesNoCancel;

        private string _positiveText;

        /// <summary>The positive button's text: "Yes" where there is a negative button, else "OK", unless set.</summary>
        public string PositiveText
        {
            get => _positiveText ?? (ShowNegative ? "Yes" : "OK");
            set => _positiveText = value;
        }

        public string NegativeText { get; set; } = "No";

        public string CancelText { get; set; } = "Cancel";

        /// <summary>Records the user's answer and passes these arguments to the callback.</summary>
        public virtual void SendResult(MessageResultEnum result)
        {
            Result = result;
            _callback?.Invoke(this);
        }
    }

    /// <summary>A message that carries a value of type T for whoever handles the answer.</summary>
    public class MessageArgs<T> : MessageArgs
    {
        public MessageArgs(MessageTypeEnum messageType, string caption, string message, T data, Action<MessageArgs<T>> callback = null, MessageBoxButton buttons = MessageBoxButton.OK)
            : base(messageType, caption, message, callback == null ? (Action<MessageArgs>)null : a => callback((MessageArgs<T>)a), buttons)
        {
            Data = data;
        }

        public T Data { get; set; }
    }

    /// <summary>A question for the user; Yes/No unless other buttons are given.</summary>
    public class QuestionMessageArgs : MessageArgs
    {
        public QuestionMessageArgs(string caption, string message, Action<MessageArgs> callback, MessageBoxButton buttons = MessageBoxButton.YesNo)
            : base(MessageTypeEnum.Question, caption, message, callback, buttons)
        {
        }
    }
}
