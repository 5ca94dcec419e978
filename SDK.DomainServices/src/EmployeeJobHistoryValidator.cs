namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Validates business rules for EmployeeJobHistoryEntity.
    /// </summary>
    public class EmployeeJobHistoryValidator : EmployeeJobHistoryValidatorInternal
    {
    }
}
