namespace PensionProviders.LogService
{
    /// <summary>
    /// A log file handed back in memory (ILogManager.GetLogs): its name and its text.
    /// </summary>
    public class InMemoryFile
    {
        public string FileName { get; set; }

        public string Content { get; set; }
    }
}
