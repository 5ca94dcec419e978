using Druid.MVVM.WPF.Services;

namespace AE.UI
{
    /// <summary>
    /// Arguments describing the content and buttons of a dialog and holding its result.
    /// </summary>
    public class DialogViewArguments
    {
        /// <summary>
        /// Caption and message show in the dialog, and the Show flags choose which buttons appear.
        /// Result is set once the dialog closes.
        /// </summary>
        public string Message { get; set; }

        public string Caption { get; set; }

        public bool ShowOK { get; set; }

        public bool ShowYes { get; set; }

        public bool ShowNo { get; set; }

        public bool ShowCancel { get; set; }

        public MessageTypeEnum MessageType { get; set; }

        public MessageResultEnum Result { get; set; }

        public string ConfirmText { get; set; }

        public string CancelText { get; set; }
    }
}
