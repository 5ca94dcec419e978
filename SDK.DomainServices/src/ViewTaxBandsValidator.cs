/*
 * Concrete tax bands view validator with no override, so Validate always returns an empty list.
 */
namespace SDK.DomainServices
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using SDK.CrossCutting;
    #region Validator

    public class ViewTaxBandsValidator : ViewTaxBandsValidatorInternal
    {
    }
    #endregion
}
