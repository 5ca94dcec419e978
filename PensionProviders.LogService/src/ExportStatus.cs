/*
 * Lists the states an export can be in: pending, accepted or rejected.
 */
namespace PensionProviders.LogService
{
    public enum ExportStatus
    {
        Pending,
        Accepted,
        Rejected
    }
}
