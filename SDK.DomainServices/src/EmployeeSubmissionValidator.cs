/*
 * Submission validator that adds no rules beyond the inherited hook.
 */
namespace SDK.DomainServices
{
    public class EmployeeSubmissionValidator : EmployeeSubmissionValidatorInternal
    {
    }
}
