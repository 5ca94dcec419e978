namespace Common.UI.Helpers
{
    public class WorkerPostponementLauncherArgs : LauncherArgs
    {
        /// <summary>
        /// Applies the postponement to every employee rather than a selection.
        /// </summary>
        public bool AllEmployees { get; set; }
    }
}
