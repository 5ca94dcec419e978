namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Validates business rules for EmployeeReportSelectionEntity.
    /// </summary>
    public class EmployeeReportSelectionValidator : EmployeeReportSelectionValidatorInternal
    {
    }
}
