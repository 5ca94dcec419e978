namespace AE.UI.ViewModels
{
    /// <summary>
    /// The value picks which kind of export run the screen works on.
    /// </summary>
    public enum ExportModeEnum
    {
        /// <summary>
        /// Start a new export operation
        /// </summary>
        NewExport = 0,

        /// <summary>
        /// Confirm a previous (but unconfirmed) exported export file
        /// </summary>
        ConfirmPrevious = 1,

        /// <summary>
        /// View an historical exported export run
        /// </summary>
        ViewHistoric = 2
    }
}
