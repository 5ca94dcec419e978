/*
 * Applies an incoming tax code notice to the employee matched by NI number as at the effective
 * date. If ValidateTaxCode accepts the code, it adds or updates the history entry dated at the
 * effective date, copies the employee details back onto the action and saves against the end of
 * the tax year. Unlike the P6 action, only the tax code history changes; the year-to-date totals
 * are left as they are.
 */
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class IncomingP9NotificationAction : NotificationAction, IP9Action1
    {
        readonly IMailboxEmployeeRepository _mailboxRepo;

        readonly ISessionSettings _sessionSettings;

        public IncomingP9NotificationAction(IMailboxEmployeeRepository mailboxRepo, ISessionSettings sessionSettings)
        {
            _mailboxRepo = mailboxRepo;
            _sessionSettings = sessionSettings;
        }

        public double PreviousPay { get; set; }

        public double PreviousTax { get; set; }

        public DateTime EffectiveDate { get; set; }

        public string Forenames { get; set; }

        public string NiNumber { get; set; }

        public string TaxCode { get; set; }

        public string Title { get; set; }

        public bool Wk1Mth1 { get; set; }

        public override string FirstName => Forenames;

        public override string WorksNumber { get; set; }

        public override DateTime DateOfBirth { get; set; }

        #region INotificationAction Members
        /// <summary>
        /// Returns false without saving when no employee is found or the tax code is rejected.
        /// </summary>
        public override bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            var mailboxEmployee = GetEmployeeByNiNumber(NiNumber, EffectiveDate, _mailboxRepo, pIErrReceiver);

            if (mailboxEmployee == null)
            {
                return false;
            }


            if (ValidateTaxCode(TaxCode, pIErrReceiver))
            {
                var lpTaxHistory = mailboxEmployee.TaxCodeHistory;
                // An existing entry counts only if its date equals EffectiveDate exactly; the
                // first such entry is overwritten in place.
                var newTaxCodeHistory = lpTaxHistory != null ? lpTaxHistory.FirstOrDefault(tc => tc.TaxCodeDate == EffectiveDate) : null;
                var newItem = false;

                if (newTaxCodeHistory == null)
                {
                    newTaxCodeHistory = new TaxCodeHistory();
                    newItem = true;
                }

                newTaxCodeHistory.TaxCode = TaxCode;
                newTaxCodeHistory.TaxCodeDate = EffectiveDate;
                newTaxCodeHistory.Wk1BasisFlag = Wk1Mth1;
                
                // Without an existing history list, a new list is created to hold the entry.
                if (newItem && lpTaxHistory == null)
                    mailboxEmployee.TaxCodeHistory = lpTaxHistory = new List<TaxCodeHistory>();

                if (newItem && lpTaxHistory != null)
                    lpTaxHistory.Add(newTaxCodeHistory);

                WorksNumber = mailboxEmployee.WorksNumber;
                Reference = mailboxEmployee.Reference;
                DateOfBirth = mailboxEmployee.DateOfBirth;
                ActionedBy = _sessionSettings.CurrentUser.Name;
                return _mailboxRepo.Update(mailboxEmployee, DateHelper.GetEndOfTaxYear(EffectiveDate), true);
            }

            // Reached only when validation fails; no history entry is created or changed.
            return false;
        }
        #endregion
    }
}
