/*
 * A plain holder for a generic dialog's settings, filled in by the caller and read by
 * DialogViewModel; strings left unset stay null, and the view model turns them into its defaults.
 */
using System;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The parameters of a dialog shown through DialogView, passed to it under "Parameters".
    /// </summary>
    [Serializable]
    public class Params : IDialogParams
    {
        public DialogType Type { get; set; }
        public DialogButtonType ButtonType { get; set; }
        /// <summary>
        /// The dialogs cast this to double to get their width in pixels.
        /// </summary>
        public DialogSize Size { get; set; }
        public string Title { get; set; }
        public string MainText { get; set; }
        public string SubText { get; set; }
        public string ConfirmButtonText { get; set; }
        public string DismissButtonText { get; set; }
        /// <summary>
        /// When set, DialogViewModel shows a find-out-more link built from the redirect prefix
        /// resource and this id.
        /// </summary>
        public string SageRedirectId { get; set; }
        public bool UseExpander { get; set; }
        public bool IsResizable { get; set; }
    }
}
