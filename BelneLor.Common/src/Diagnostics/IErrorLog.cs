namespace BelneLor.Common.Diagnostics {
    /// <summary>
    /// Marks a log that records application errors.
    /// </summary>
    public interface IErrorLog {
    }
}
