namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// When implemented, class can be used to show a notification dialog.
    /// </summary>
    /// <seealso cref="System.Object" />
    public interface INotificationDialog
    {
        /// <summary>
        /// Shows the notification dialog.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="mainText">The main text.</param>
        /// <param name="subText">The sub text.</param>
        /// <returns>Boolean status of whether the dialog should be closed</returns>
        bool ShowNotificationDialog(string title, string mainText, string subText);
    }
}
