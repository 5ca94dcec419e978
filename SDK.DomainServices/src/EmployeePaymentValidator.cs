namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Validates business rules for EmployeePaymentEntity.
    /// </summary>
    public class EmployeePaymentValidator : EmployeePaymentValidatorInternal
    {
    }
}
