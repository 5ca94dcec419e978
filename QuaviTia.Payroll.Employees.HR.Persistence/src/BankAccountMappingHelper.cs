/*
 * Converts one payroll bank account row into the domain bank account shape and returns it as an
 * array. The row is used only if it is non-null and passes IsValidBankAccount; otherwise the
 * result is null rather than an empty array. The built account, its bank, the bank's telephone
 * number and the bank's address each get a new Guid on every call, so repeated mapping of the same
 * row yields different ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence
{
    internal static class BankAccountMappingHelper
    {
        /// <summary>
        /// A usable account needs a non-blank sort code, account number and account name, and the
        /// sort code must not be either placeholder value: the separator-only mask "  -  -  " or
        /// all zeros "00-00-00". For example, sort code "00-00-00" with a valid number and name
        /// still returns false.
        /// </summary>
        internal static bool IsValidBankAccount(string? sortCode, string? accountNumber, string? accountName)
        {
            return !string.IsNullOrWhiteSpace(sortCode) && sortCode != "  -  -  " && sortCode != "00-00-00" && !string.IsNullOrWhiteSpace(accountNumber) && !string.IsNullOrWhiteSpace(accountName);
        }

        internal static BankAccount[]? BuildEmployeeBankAccounts(SgtblEmployeeBankAccount? payrollBankAccounts)
        {
            // Starts as null so that a missing or invalid row leads to a null result, which
            // callers can tell apart from an empty list.
            ICollection<BankAccount>? employeeBankAccounts = null;
            if (payrollBankAccounts != null && IsValidBankAccount(payrollBankAccounts.SortCode, payrollBankAccounts.BankAcctNumber, payrollBankAccounts.BankAcctName ))
            {
                employeeBankAccounts ??= new List<BankAccount>();
                employeeBankAccounts.Add(new BankAccount
                {
                    Id = Guid.NewGuid(),
                    SortCode = payrollBankAccounts.SortCode,
                    AccountNumber = payrollBankAccounts.BankAcctNumber,
                    Name = payrollBankAccounts.BankAcctName,
                    BacsReference = payrollBankAccounts.Bacsreference,
                    AccountType = EnumHelper.GetValueFromDescription<BankAccountType>(payrollBankAccounts.BankAcctType),
                    RollNumber = payrollBankAccounts.BldSocNumber,
                    InternationalBankAccountNumber = payrollBankAccounts.Iban,
                    Bank = new Bank
                    {
                        Id = Guid.NewGuid(),
                        Name = payrollBankAccounts.BankName,
                        BankIdentifierCode = payrollBankAccounts.Bic,
                        TelephoneNumbers = new List<TelephoneNumber>
                        {
                            new()
                            {
                                Id = Guid.NewGuid(),
                                Name = CommonNames.FirstBankAccountTelephone,
                                Value = payrollBankAccounts.BankTelephone,
                            }
                        },
                        Address = new Address
                        {
                            Id = Guid.NewGuid(),
                            Line1 = payrollBankAccounts.BankAddress1,
                            Line2 = payrollBankAccounts.BankAddress2,
                            Line3 = payrollBankAccounts.BankAddress3,
                            Line4 = payrollBankAccounts.BankAddress4,
                            Line5 = payrollBankAccounts.BankAddress5,
                            Postcode = payrollBankAccounts.BankPostcode
                        }
                    }
                });
            }

            // The array holds at most one element because only the single input row is ever added.
            return employeeBankAccounts == null ? null : employeeBankAccounts.ToArray();
        }
    }
}
