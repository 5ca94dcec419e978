namespace QuaviTia.Payroll.UI.Common.Enums
{
    /// <summary>
    /// Types of Button that will be displayed on Dialog
    /// </summary>
    public enum DialogButtonType
    {
        /// <summary>
        /// Okay Button for confirmation to close dialog
        /// </summary>
        Notification,

        /// <summary>
        /// Require a Confirm or Dismiss action
        /// </summary>
        Confirmation,

        // Other names that callers give to the button types above.
        OK = Notification,
        Single = Notification,
        ConfirmOnly = Notification,
        OkCancel = Confirmation,
    }
}
