/*
 * Lists submission senders; the explicit values make Employer 6 and Agent 2 regardless of
 * declaration order.
 */
namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public enum SubmissionSenderType
    {
        Employer = 6,
        Agent = 2
    }
}
