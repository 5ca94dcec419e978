/*
 * Lists the states that a data check task can report.
 */
namespace GDPR.AppServices.Interfaces.DTOs
{
    public enum DataCheckTaskState
    {
        /// <summary>
        /// This is value zero, so it is also the default state.
        /// </summary>
        Complete,
        Running,
        Cancelled,
        Invalid,
        Unknown
    }
}
