/*
 * Lists the processing states an incoming mail item can be in.
 */
namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public enum FormState
    {
        IncomingStateNone,
        IncomingStateRetrieved,
        IncomingStateApplied,
        IncomingStateDeleted
    }
}
