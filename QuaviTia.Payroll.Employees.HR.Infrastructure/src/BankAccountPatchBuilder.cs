/*
 * Maps bank account differences to a state and an optional partial update body. For added or
 * modified accounts it fills an Anonymous10 with only the fields whose IsModified flag is set. A
 * removal returns its state with no body. Null input, no changes, or any other state returns
 * IsUnchanged.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class BankAccountPatchBuilder
    {
        /// <summary>
        /// Added and modified both return the same kind of body and pass the incoming state
        /// through, so callers tell create from update by State alone.
        /// </summary>
        public static (PropertyState State, WebServices.Erm.Anonymous10 BankAccountBody) Build(PersonDifferences personDifferences)
        {
            if (personDifferences?.BankAccountDifferences?.HasChanges() == true)
            {
                var bankDifferences = personDifferences.BankAccountDifferences;
                if (bankDifferences.State == PropertyState.HasBeenAdded || bankDifferences.State == PropertyState.HasBeenModified)
                {
                    var patchBankAccountBody = new WebServices.Erm.Anonymous10();

                    // Fields that are not modified stay unset in the body.
                    if (bankDifferences.AccountName.IsModified)
                    {
                        patchBankAccountBody.Name = bankDifferences.AccountName.NewValue;
                    }

                    if (bankDifferences.AccountNumber.IsModified)
                    {
                        patchBankAccountBody.AccountNumber = bankDifferences.AccountNumber.NewValue;
                    }

                    if (bankDifferences.SortCode.IsModified)
                    {
                        // SortCode is sent as the service's BranchCode.
                        patchBankAccountBody.BranchCode = bankDifferences.SortCode.NewValue;
                    }

                    return (bankDifferences.State, patchBankAccountBody);
                }
                else if (bankDifferences.State == PropertyState.HasBeenRemoved)
                {
                    return (bankDifferences.State, null);
                }
            }

            return (PropertyState.IsUnchanged, null);
        }
    }


}
