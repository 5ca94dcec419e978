namespace BelneLor.Common.Diagnostics {
    /// <summary>
    /// Marks a log that records application events.
    /// </summary>
    public interface IEventLog {
    }
}
