/*
 * Validates a bank account entity and gathers every finding into one list. The sort code and
 * account number checks run only when the validation context selects those members. The address is
 * then always checked: either with a fixed error when it is null, or by handing it to
 * AddressValidator with a nested context.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Properties;

    public class BankAccountValidator
    {
        public IEnumerable<ValidationResult> Validate(
            BankAccountEntity entity,
            SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            List<ValidationResult> results = new List<ValidationResult>();

            // nameof is resolved at compile time, so this line does not read the entity. The
            // property is first read when AddRange enumerates the lazy ValidateSortCode iterator.
            if (validationContext.ShouldValidate(nameof(entity.SortCode)))
            {
                results.AddRange(this.ValidateSortCode(entity));
            }

            if (validationContext.ShouldValidate(nameof(entity.AccountNumber)))
            {
                results.AddRange(this.ValidateAccountNumber(entity));
            }

            // The context does not gate this check, so a missing address is reported even when
            // only other members are selected. The result uses the literal id -1 rather than a
            // ValidationResultIds value.
            if (entity.Address == null)
            {
                results.Add(new ValidationResult(-1, "BankAccountEntity AddressEntity cannot be null.", new[] { "AddressEntity" }));
            }
            else
            {
                // AddressValidator asks its ShouldValidate questions of this nested context, not
                // of the caller's context.
                results.AddRange(new AddressValidator().Validate(entity.Address, validationContext.Nested("AddressEntity")));
            }

            return results;
        }

        /// <summary>
        /// Yields one result naming SortCode when ValidationHelper rejects the value, otherwise
        /// nothing. The message is formatted with the member name only.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateSortCode(BankAccountEntity entity)
        {
            if (!ValidationHelper.IsValidSortCode(entity.SortCode))
            {
                yield return new ValidationResult(
                    (int)ValidationResultIds.InvalidSortCode,
                    string.Format(Resources.InvalidSortCode, nameof(entity.SortCode)),
                    new[]
                    {
                        nameof(entity.SortCode)
                    });
            }
        }

        public IEnumerable<ValidationResult> ValidateAccountNumber(BankAccountEntity entity)
        {
            if (!ValidationHelper.IsValidBankAccount(entity.AccountNumber))
            {
                yield return new ValidationResult(
                    (int)ValidationResultIds.InvalidBankAccount,
                    string.Format(Resources.InvalidBankAccount, nameof(entity.AccountNumber)),
                    new[]
                    {
                        nameof(entity.AccountNumber)
                    });
            }
        }
    }
}
