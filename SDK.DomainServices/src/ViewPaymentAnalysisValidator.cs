/*
 * Concrete validator for instantiation; its behaviour comes entirely from its abstract base.
 */
namespace SDK.DomainServices
{
    #region Validator

    public class ViewPaymentAnalysisValidator : ViewPaymentAnalysisValidatorInternal
    {
    }
    #endregion
}
