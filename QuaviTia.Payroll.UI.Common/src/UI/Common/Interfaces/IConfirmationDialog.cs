namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// When implemented, class can be used to show a confirmation dialog.
    /// </summary>
    public interface IConfirmationDialog
    {
        /// <summary>
        /// Returns the choice the user made, so the caller can branch on confirm or dismiss.
        /// </summary>
        bool ShowConfirmationDialog(string title, string mainText, string subText);
    }
}
