/*
 * Applies an incoming tax code notice to the employee matched by NI number as at the effective
 * date. Once ValidateTaxCode accepts the code, it adds or updates the tax code history entry dated
 * at the effective date. It then swaps the stored previous pay and tax figures for the notice's
 * ones in the year-to-date totals and saves against the end of the tax year.
 */
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class IncomingP6NotificationAction : NotificationAction, IP6BAction2, IP6Action1, IP6Action2
    {
        readonly IMailboxEmployeeRepository _mailboxRepo;

        readonly ISessionSettings _sessionSettings;
        
        public IncomingP6NotificationAction(IMailboxEmployeeRepository mailboxRepo,ISessionSettings sessionSettings)
        {
            _mailboxRepo = mailboxRepo;
            _sessionSettings = sessionSettings;
        }

        public DateTime EffectiveDate { get; set; }

        public string Forenames { get; set; }

        public string NiNumber { get; set; }

        public double PreviousPay { get; set; }

        public double PreviousTax { get; set; }

        public string TaxCode { get; set; }

        public string Title { get; set; }

        public bool Wk1Mth1 { get; set; }
             
        public override string FirstName => Forenames;

        public override string WorksNumber { get; set; }

        public override DateTime DateOfBirth { get; set; }

        #region INotificationAction Members
        /// <summary>
        /// Returns false with nothing saved when no employee is found or the tax code fails
        /// validation.
        /// </summary>
        public override bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            var mailboxEmployee = GetEmployeeByNiNumber(NiNumber, EffectiveDate, _mailboxRepo, pIErrReceiver);

            if (mailboxEmployee == null)
            {
                return false;
            }

            var lpTaxHistory = mailboxEmployee.TaxCodeHistory;
            // The entry is matched by exact DateTime equality with EffectiveDate, so an entry
            // differing only by time of day counts as new; only the first match is updated.
            var newTaxCodeHistory = lpTaxHistory != null ? lpTaxHistory.FirstOrDefault(tc => tc.TaxCodeDate == EffectiveDate) : null;
            var newItem = false;
            
            if (ValidateTaxCode(TaxCode, pIErrReceiver))
            {
                if (newTaxCodeHistory == null)
                {
                    newTaxCodeHistory = new TaxCodeHistory();
                    newItem = true;
                }

                newTaxCodeHistory.TaxCode = TaxCode;
                newTaxCodeHistory.TaxCodeDate = EffectiveDate;
                newTaxCodeHistory.Wk1BasisFlag = Wk1Mth1;

                // With no history list, a new list is created to hold the entry.
                if (newItem && lpTaxHistory == null)
                    mailboxEmployee.TaxCodeHistory = lpTaxHistory = new List<TaxCodeHistory>();

                if (newItem && lpTaxHistory != null)
                    lpTaxHistory.Add(newTaxCodeHistory);

                // Values at or below -0.005 leave the tax totals unchanged, while zero counts as
                // given. The old previous tax is taken out and the new one added: TotalTaxTD 500,
                // stored 100, incoming 150 gives 550.
                if (PreviousTax > -0.005)
                {
                    mailboxEmployee.TotalTaxTD = mailboxEmployee.TotalTaxTD + PreviousTax - mailboxEmployee.PreviousTax;
                    mailboxEmployee.PreviousTax = PreviousTax;

                    var adjustedTaxPaid = mailboxEmployee.TotalTaxTD - mailboxEmployee.ForeignTaxCreditTD;

                    // Adjusted tax paid is clamped to zero when it is 0.005 or less. For example,
                    // 550 tax and 600 foreign credit gives -50, which is stored as 0.
                    mailboxEmployee.AdjustedTaxPaidTd = adjustedTaxPaid <= 0.005 ? 0.0 : adjustedTaxPaid;
                }

                // The same replace-the-old-figure rule applies to both gross and taxable pay
                // totals, so reapplying the same notice leaves them unchanged.
                if (PreviousPay > -0.005)
                {
                    mailboxEmployee.TotalGrossPayTD = mailboxEmployee.TotalGrossPayTD + PreviousPay - mailboxEmployee.PreviousPay;
                    mailboxEmployee.TotalTaxablePayTD = mailboxEmployee.TotalTaxablePayTD + PreviousPay - mailboxEmployee.PreviousPay;
                    mailboxEmployee.PreviousPay = PreviousPay;
                }

                WorksNumber = mailboxEmployee.WorksNumber;
                Reference = mailboxEmployee.Reference;
                DateOfBirth = mailboxEmployee.DateOfBirth;
                ActionedBy = _sessionSettings.CurrentUser.Name;
                return _mailboxRepo.Update(mailboxEmployee, DateHelper.GetEndOfTaxYear(EffectiveDate), true);
            }
            // Reached only when ValidateTaxCode rejects the code; the employee is left unsaved.
            return false;
        }
        #endregion
    }
}
