/*
 * Enforces one DeductionTypeEntity rule: ChildCareVoucher may be set only together with
 * SalarySacrifice. ChildCareVoucher true with SalarySacrifice false yields one result on
 * ChildCareVoucher. Every other combination yields none.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class DeductionTypeValidator : DeductionTypeValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateChildCareVoucher(DeductionTypeEntity entity)
        {
            if (entity.ChildCareVoucher && !entity.SalarySacrifice)
            {
                yield return new ValidationResult(
                    -1,
                    "Childcare Voucher can only be used if SalaryEntity Sacrifice is set.",
                    new[] { DeductionTypeEntity.PropertyNames.ChildCareVoucher });
            }
        }
    }
}
