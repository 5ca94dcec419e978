/*
 * Bank account data object mapped both ways with the domain BankAccount by AutoMapper. The nested
 * Bank is a BankDto, which carries its own AutoMap to the domain Bank. DisplayName attributes
 * label the account fields, and the account type is held as a BankAccountType value.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(BankAccount), ReverseMap = true)]
    public class BankAccountDto
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Bank has no DisplayName, unlike the account fields below it.
        /// </summary>
        public BankDto Bank { get; set; }

        [DisplayName("Bank Account Type")]
        public BankAccountType AccountType { get; set; }
        [DisplayName("Bank Account Name")]
        public string Name { get; set; }

        [DisplayName("Bank International Account Number")]
        public string InternationalBankAccountNumber { get; set; }

        [DisplayName("Bank Sort Code")]
        public string SortCode { get; set; }

        [DisplayName("Bank Account Number")]
        public string AccountNumber { get; set; }

        [DisplayName("Bank Roll Number")]
        public string RollNumber { get; set; }

        [DisplayName("Bank Bacs Reference")]
        public string BacsReference { get; set; }
    }
}
