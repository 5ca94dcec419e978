/*
 * Supplies the six field checks for a P32 payment: bank account number and sort code format, a
 * period range held in the identifier, and paid amounts capped by their due amounts. Each check
 * yields at most one ValidationResult with code -1.
 */
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using SDK.DomainServices.Properties;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public class P32PaymentValidator : P32PaymentValidatorInternal
	{
        public override IEnumerable<ValidationResult> ValidateHMRCAccountNumber(P32PaymentEntity entity)
        {
            // The format rules live in ValidationHelper; the message comes from the
            // InvalidBankAccount resource, formatted with the property name.
            if (!ValidationHelper.IsValidBankAccount(entity.HMRCAccountNumber))
            {
                yield return new ValidationResult(-1, string.Format(Resources.InvalidBankAccount, "HMRCAccountNumber"), new[] { "HMRCAccountNumber" });
                yield break;
            }
        }
        public override IEnumerable<ValidationResult> ValidateHMRCAccountSortCode(P32PaymentEntity entity)
        {
            if (!ValidationHelper.IsValidSortCode(entity.HMRCAccountSortCode))
            {
                yield return new ValidationResult(-1, string.Format(Resources.InvalidSortCode, "HMRCAccountSortCode"), new[] { "HMRCAccountSortCode" });
                yield break;
            }
        }
        /// <summary>
        /// Accepts every entity; the period order is enforced in ValidateTaxPeriodTo.
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateTaxPeriodFrom(P32PaymentEntity entity)
		{
			yield break;
		}
		public override IEnumerable<ValidationResult> ValidateTaxPeriodTo(P32PaymentEntity entity)
		{
			// The as cast gives null both for a missing UID and for one of another type, and both
			// report the same UID error.
			var uid = entity.UID as P32PaymentIdentifier;
			if (uid == null)
			{
				yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
				yield break;
			}
			// Equal periods pass; only a TaxPeriodTo earlier than TaxPeriodFrom fails.
			if (uid.TaxPeriodTo < uid.TaxPeriodFrom)
			{
				yield return new ValidationResult(-1, "Tax Period To must be the same month or later than Tax Period From", new[] { "TaxPeriodTo" });
			}
		}
		public override IEnumerable<ValidationResult> ValidateNIPaid(P32PaymentEntity entity)
		{
			if (entity.NIPaid > 0)
			{
				// A positive NIPaid needs a due amount: for example NIPaid 50 fails with NIDue
				// missing or 40, and passes with NIDue 50.
				if (!entity.NIDue.HasValue
					|| entity.NIPaid > entity.NIDue)
				{
					yield return new ValidationResult(-1, "NI Paid cannot be more than NI Due", new[] { "NIPaid" });
				}
			}
		}
		public override IEnumerable<ValidationResult> ValidateTaxPaid(P32PaymentEntity entity)
		{
			if (entity.TaxPaid > 0)
			{
				if (!entity.TaxDue.HasValue
					|| entity.TaxPaid > entity.TaxDue)
				{
					yield return new ValidationResult(-1, "Tax Paid cannot be more than Tax Due", new[] { "TaxPaid" });
				}
			}
		}
	}
}
