/*
 * Notification actions that start (PGL1) and end (PGL2) an employee's postgraduate loan. Each
 * action holds the notice's fields and finds the employee by NI number as at the effective date
 * through the inherited GetEmployeeByNiNumber. It then changes the loan record, copies the works
 * number, reference and birth date onto itself, records the current user as ActionedBy, and saves
 * the employee against the end of the tax year containing the effective date. The save result is
 * the action's result.
 */
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class IncomingPGL1NotificationAction : NotificationAction, IPGL1Action1
    {
        readonly IMailboxEmployeeRepository _mailboxRepo;
        readonly ISessionSettings _sessionSettings;

        public IncomingPGL1NotificationAction(IMailboxEmployeeRepository mailboxRepo,ISessionSettings sessionSettings)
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
        /// Returns false without saving when no employee is found. Any existing loan record is
        /// replaced by a new open-ended one starting on PGLStartDate.
        /// </summary>
        public override bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            var mailboxEmployee = GetEmployeeByNiNumber(NiNumber, EffectiveDate, _mailboxRepo, pIErrReceiver);

            if (mailboxEmployee == null)
            {
                return false;
            }

            // EndDate is set to null, so starting a loan also clears an earlier end date.
            mailboxEmployee.PostGraduateLoan = new PostGraduateLoan { StartDate = PGLStartDate, EndDate = null };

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

        public DateTime PGLStartDate { get; set; }
        #endregion
    }
    public class IncomingPGL2NotificationAction : NotificationAction, IPGL2Action1
    {
        readonly IMailboxEmployeeRepository _mailboxRepo;
        readonly ISessionSettings _sessionSettings;

        public IncomingPGL2NotificationAction(IMailboxEmployeeRepository mailboxRepo, ISessionSettings sessionSettings)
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
        /// Ends an existing loan. It fails, reporting to the receiver, when the employee has no
        /// loan with a usable start date.
        /// </summary>
        public override bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver)
        {
            // The error object handed to the receiver below; it is passed by ref, so the receiver
            // may replace it.
            IIncomingNotifActionError lErr = new ActionErrEmployeeNotFound();

            var mailboxEmployee = GetEmployeeByNiNumber(NiNumber, EffectiveDate, _mailboxRepo, pIErrReceiver);

            if (mailboxEmployee == null)
            {
                return false;
            }

            // A missing loan, a null start or a DateTime.MinValue start all count as no active
            // loan.
            if (mailboxEmployee.PostGraduateLoan == null || mailboxEmployee.PostGraduateLoan.StartDate == null || mailboxEmployee.PostGraduateLoan.StartDate == DateTime.MinValue)
            {
                var msg = "IActionErrNoActiveStudentLoan1";
                pIErrReceiver.Apply(ref msg, ref lErr);
                return false;
            }

            // DateTime.MinValue means no stop date was given. In that case the loan keeps its end
            // date, but the employee is still saved and the action can return true.
            if (PGLStopDate != DateTime.MinValue)
            {
                mailboxEmployee.PostGraduateLoan.EndDate = PGLStopDate;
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

        public DateTime PGLStartDate { get; set; }

        public DateTime PGLStopDate { get; set; }
        #endregion 
    }
}
