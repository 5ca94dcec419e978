namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Validates business rules for EmployeePersonalCarEntity.
    /// </summary>
    public class EmployeePersonalCarValidator : EmployeePersonalCarValidatorInternal
    {
    }
}
