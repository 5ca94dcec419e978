/*
 * Expands PayeeWrapper items into report rows by overriding GetAdditionalReportData, which calls a
 * three-argument fill method once per bank account. The base two-argument hook is left empty.
 * Payee fields are copied into every row for that payee, while the account priority and bank
 * detail columns come from the account.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Helpers;
using Payments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SPS.UI.Wrappers;
using EnumHelper = Druid.MVVM.WPF.Helpers.EnumHelper;

namespace SPS.UI.Helpers.Reporting
{
    /// <summary>
    /// Builds one row per bank account of each payee, so a payee with two accounts gives two rows
    /// and a payee with none gives one row with the bank columns empty.
    /// </summary>
    public class PayeeListReportStrategy : ReportStrategyBase
    {
        public const string REPORT_NAME = "payees.report";

        private readonly string[] _headerResourceNames = new[]
        {
            "FirstNameColumnHeader",
            "LastNameColumnHeader", 
            "NumberColumnHeader", 
            "NIColumnHeader", 
            "AccountColumnHeader", 
            "StatusColumnHeader", 
            "SortCodeAccountNumberColumnHeader", 
            "BICSWIFTColumnHeader"
        };

        public override string[] ColumnHeaderResourceNames => _headerResourceNames;

        //Not used
        protected override void FillInAdditionalReportDataDTO<T>(AdditionalReportDataDTO dto, T item)
        {
        }

        /// <summary>
        /// bank is null for a payee without accounts. In that case Text5 is empty and Text7 and
        /// Text8 are left unset.
        /// </summary>
        protected void FillInAdditionalReportDataDTO<T>(AdditionalReportDataDTO dto, T item, BankAccountDTO bank)
        {
            var payee = item as PayeeWrapper;
            if (payee == null)
                return;

            dto.Text1 = payee.FirstName;
            dto.Text2 = payee.LastName;
            dto.Text3 = payee.EmployeeReference.HasValue ? payee.EmployeeReference.ToString() : string.Empty;
            dto.Text4 = payee.NiNumber;
            dto.Text5 = bank != null ? EnumHelper.GetEnumDescription(bank.AccountPriority) : string.Empty;
            dto.Text6 = payee.StatusDescription;

            if (bank != null)
            {
                // Text7 is set when at least one of sort code and account number is present, with
                // a dash standing in for the missing one: sort code "12-34-56" and no account
                // number give "12-34-56 / -".
                var showSortCode = !string.IsNullOrEmpty(bank.SortCode);
                var showAccountNumber = !string.IsNullOrEmpty(bank.AccountNumber);
                if (showSortCode || showAccountNumber)
                    dto.Text7 = string.Format("{0} / {1}", showSortCode ? bank.SortCode : "-", showAccountNumber ? bank.AccountNumber : "-");

                // The same rule applies to BIC and IBAN in Text8; when both are empty the column
                // stays unset.
                var showBIC = !string.IsNullOrEmpty(bank.BIC);
                var showIBAN = !string.IsNullOrEmpty(bank.IBAN);
                if (showBIC || showIBAN)
                    dto.Text8 = string.Format("{0} / {1}", showBIC ? bank.BIC : "-", showIBAN ? bank.IBAN : "-");
            }
        }

        public override string GetReportName()
        {
            return REPORT_NAME;
        }

        public override ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var resultantCollection = new Collection<AdditionalReportDataDTO>();
            foreach (var item in reportItems)
            {
                var payee = item as PayeeWrapper;

                // DefaultIfEmpty yields a single null for an empty account list, and that null is
                // what produces the bank-less row.
                foreach (var bank in payee.DTO.BankAccounts.DefaultIfEmpty())
                {
                    var dto = new AdditionalReportDataDTO();
                    FillInAdditionalReportDataDTO(dto, item, bank);
                    resultantCollection.Add(dto);
                }
            }
            return resultantCollection;
        }
    }
}
