using System;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Validation;
using VallaZo.PayEData.Wrapper;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// What the notice actions share: finding the employee a notice names and checking the tax
    /// code it gives, each reporting its error to the receiver; after an action the employee it
    /// changed (reference, works number, first name, date of birth) and the user who applied it.
    /// </summary>
    public abstract class NotificationAction : IIncomingNotificationAction
    {
        public int Reference { get; set; }

        public string ActionedBy { get; set; }

        public abstract string FirstName { get; }

        public abstract string WorksNumber { get; set; }

        public abstract DateTime DateOfBirth { get; set; }

        public abstract bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver);

        /// <summary>
        /// The employee with the NI number in the tax year of the effective date: one still
        /// employed, else the latest leaver of that year if they had not left by the effective
        /// date. Null, with the employee-not-found or employee-is-leaver error reported, otherwise.
        /// </summary>
        protected MailboxEmployee GetEmployeeByNiNumber(string niNumber, DateTime effectiveDate,
            IMailboxEmployeeRepository mailboxRepo, IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            var employees = mailboxRepo.GetEmployeeByNiNumber(niNumber, DateHelper.GetStartOfTaxYear(effectiveDate),
                DateHelper.GetEndOfTaxYear(effectiveDate)).ToList();

            var employee = employees.FirstOrDefault(e => !e.EndDate.HasValue)
                           ?? employees.OrderByDescending(e => e.EndDate).FirstOrDefault();
            if (employee != null && (!employee.EndDate.HasValue || employee.EndDate.Value >= effectiveDate))
            {
                return employee;
            }

            IIncomingNotifActionError error = employee == null
                ? (IIncomingNotifActionError)new ActionErrEmployeeNotFound()
                : new ActionErrEmployeeIsLeaver();
            var name = error.Name;
            pIErrReceiver.Apply(ref name, ref error);
            return null;
        }

        /// <summary>
        /// Checks the tax code against the tax authority's rules; an invalid or missing code is
        /// reported with the first rule it breaks.
        /// </summary>
        protected bool ValidateTaxCode(string taxCode, IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            var validation = string.IsNullOrWhiteSpace(taxCode) ? null : TaxCodeValidator.Instance.Validate(new TaxCode(taxCode.Trim()));
            if (validation != null && validation.IsValid)
            {
                return true;
            }

            IIncomingNotifActionError error = new ActionErrInvalidTaxCode
            {
                Description = validation?.Errors.FirstOrDefault()?.ErrorMessage ?? "Please specify a Tax Code."
            };
            var name = error.Name;
            pIErrReceiver.Apply(ref name, ref error);
            return false;
        }
    }
}
