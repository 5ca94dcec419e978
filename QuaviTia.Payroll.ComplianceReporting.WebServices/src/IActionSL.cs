/*
 * Notification actions that start (SL1) and end (SL2) an employee's student loan, in the same way
 * as the postgraduate loan actions. Each action finds the employee by NI number as at the
 * effective date and changes the StudentLoan record. It then copies the works number, reference
 * and birth date onto itself, records the current user, and saves the employee against the end of
 * the tax year of the effective date.
 */
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class IncomingSL1NotificationAction : NotificationAction, ISL1Action1, ISL1Action2
    {
        readonly IMailboxEmployeeRepository _mailboxRepo;
        readonly ISessionSettings _sessionSettings;

        public IncomingSL1NotificationAction(IMailboxEmployeeRepository mailboxRepo,ISessionSettings sessionSettings)
        {
            _mailboxRepo = mailboxRepo;
            _sessionSettings = sessionSettings;
        }

        public override string FirstName => Forenames;

        public override string WorksNumber
        {
            get; 
            set;
        }

        public override DateTime DateOfBirth
        {
            get;
            set;
        }

        #region IIncomingNotifAction Members
        /// <summary>
        /// Returns false when no employee is found. Otherwise any existing student loan is replaced
        /// by an open-ended one with the notice's start date and plan.
        /// </summary>
        public override bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            var mailboxEmployee = GetEmployeeByNiNumber(NiNumber, EffectiveDate, _mailboxRepo, pIErrReceiver);

            if (mailboxEmployee == null)
            {
                return false;
            }

            // PlanType is cast to StudentLoanPlanType by numeric value. A number outside the
            // enum's defined values still casts without error.
            mailboxEmployee.StudentLoan = new StudentLoan() { StartDate = SLStartDate, PlanTypes = (StudentLoanPlanType)PlanType, EndDate = null };
                        
            WorksNumber = mailboxEmployee.WorksNumber;
            Reference = mailboxEmployee.Reference;
            DateOfBirth = mailboxEmployee.DateOfBirth;
            ActionedBy = _sessionSettings.CurrentUser.Name;
            return _mailboxRepo.Update(mailboxEmployee, DateHelper.GetEndOfTaxYear(EffectiveDate), false);
        }
        #endregion

        #region Properties Members
        public string Title { get; set; }

        public string Forenames { get; set; }

        public string NiNumber { get; set; }

        public DateTime EffectiveDate { get; set; }

        public DateTime SLStartDate { get; set; }

        public int PlanType { get; set; }

        public DateTime SLStopDate { get; set; }
        #endregion
    }
    public class IncomingSL2NotificationAction : NotificationAction, ISL2Action1
    {
        readonly IMailboxEmployeeRepository _mailboxRepo;
        readonly ISessionSettings _sessionSettings;

        public IncomingSL2NotificationAction(IMailboxEmployeeRepository mailboxRepo, ISessionSettings sessionSettings)
        {
            _mailboxRepo = mailboxRepo;
            _sessionSettings = sessionSettings;
        }

        public override string FirstName => Forenames;

        public override string WorksNumber
        {
            get;
            set;
        }

        public override DateTime DateOfBirth
        {
            get;
            set;
        }

        #region IIncomingNotifAction Members
        /// <summary>
        /// Ends an existing student loan, reporting an error and returning false when the employee
        /// has none with a usable start date.
        /// </summary>
        public override bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            IIncomingNotifActionError lErr = new ActionErrEmployeeNotFound();

            var mailboxEmployee = GetEmployeeByNiNumber(NiNumber, EffectiveDate, _mailboxRepo, pIErrReceiver);

            if (mailboxEmployee == null)
            {
                return false;
            }

            // A missing loan, a null start or a DateTime.MinValue start all count as no active
            // loan.
            if (mailboxEmployee.StudentLoan == null || mailboxEmployee.StudentLoan.StartDate == null || mailboxEmployee.StudentLoan.StartDate == DateTime.MinValue)
            {
                var msg = "IActionErrNoActiveStudentLoan1";
                pIErrReceiver.Apply(ref msg, ref lErr);
                return false;
            }

            // A stop date of DateTime.MinValue leaves EndDate unchanged, but the employee is still
            // saved.
            if (SLStopDate != DateTime.MinValue)
            {
                mailboxEmployee.StudentLoan.EndDate = SLStopDate;
            }

            WorksNumber = mailboxEmployee.WorksNumber;
            Reference = mailboxEmployee.Reference;
            DateOfBirth = mailboxEmployee.DateOfBirth;
            ActionedBy = _sessionSettings.CurrentUser.Name;
            return _mailboxRepo.Update(mailboxEmployee, DateHelper.GetEndOfTaxYear(EffectiveDate), false);
        }
        #endregion

        #region Properties Members
        public string Title { get; set; }

        public string Forenames { get; set; }

        public string NiNumber { get; set; }

        public DateTime EffectiveDate { get; set; }

        public DateTime SLStartDate { get; set; }

        /// <summary>
        /// Plan number from the notice, converted to StudentLoanPlanType only by the start action.
        /// </summary>
        public int PlanType { get; set; }

        public DateTime SLStopDate { get; set; }
        #endregion
    }
}
