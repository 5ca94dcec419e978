namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Validates business rules for EmployeeGARRADEXPensionInfoEntity.
    /// </summary>
    public class EmployeeGARRADEXPensionInfoValidator : EmployeeGARRADEXPensionInfoValidatorInternal
    {
    }
}
