namespace Common.UI.Helpers
{
    /// <summary>
    /// The arguments of one background run, and whether it reloads the data or reuses the value
    /// it has.
    /// </summary>
    public class RunnerArgs<T>
    {
        public T Args { get; set; }

        public bool ReloadData { get; set; }
    }
}
