namespace Common.UI.Helpers
{
    using System.Windows;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// Outcome of an asynchronous operation: finished, cancelled by the user, or failed.
    /// </summary>
    public enum AsyncProcessorState
    {
        Successful,

        Cancelled,

        Error,

        /// <summary>Still running; a finished processor never reports it.</summary>
        Processing,

        /// <summary>
        /// The names the screens give a finished operation: the same state as Successful.
        /// </summary>
        Completed = Successful,
        Complete = Successful,
        Ready = Successful
    }
}
