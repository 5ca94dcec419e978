namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Validates business rules for EmployeePictureEntity.
    /// </summary>
    public class EmployeePictureValidator : EmployeePictureValidatorInternal
    {
    }
}
