/*
 * Validates an electronic payslip entity. When the context selects either of the two member names
 * passed to it, the agreement date rule runs and its results are collected into a list.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using SDK.CrossCutting;
    using SDK.DomainServices.Properties;

    public class ElectronicPayslipValidator
    {
        public IEnumerable<ValidationResult> Validate(
            ElectronicPayslipEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            var results = new List<ValidationResult>();

            // Both member names are passed because the rule depends on UseElectronicPayslip as
            // well as AgreementDate.
            if (validationContext.ShouldValidate(new[]
            {
                nameof(entity.UseElectronicPayslip),
                nameof(entity.AgreementDate)
            }))
            {
                results.AddRange(this.ValidateAgreementDate(entity));
            }

            return results;
        }

        public IEnumerable<ValidationResult> ValidateAgreementDate(ElectronicPayslipEntity entity)
        {
            // With the flag off, any AgreementDate passes, including none. With the flag on, only
            // a missing date fails and any set value is accepted; for example, true with null
            // yields one result, while true with any date yields nothing.
            if (entity.UseElectronicPayslip)
            {
                if (!entity.AgreementDate.HasValue)
                {
                    yield return new ValidationResult(
                        (int)ValidationResultIds.ElectronicPaySlipAgreementDateRequired,
                        "Electronic Payslip Date must be set if electronic payslips are in use.",
                        new[]
                        {
                            "ElectronicPaySlipsDate",
                        });
                }
            }
        }
    }
}
