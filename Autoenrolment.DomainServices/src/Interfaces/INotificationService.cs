using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using static Autoenrolment.DomainServices.NotificationService;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Notification Service Interface
    /// </summary>
    public interface INotificationService : IDomainService, System.IDisposable
    {
        /// <summary>
        /// Get a list of Alerts
        /// </summary>
        List<Reminder> GetSystemAlertsAndReminders(Company company, int pendingDataTransferCount);
        /// <summary>
        /// Takes employee references rather than identifiers, unlike GetSystemAlertsAndReminders,
        /// which works only at company level.
        /// </summary>
        List<Reminder> GetEmployeeAlertsAndReminders(int[] employeeReference, Company company);

        /// <summary>
        /// Builds the pending transfer message.
        /// </summary>
        /// <param name="pendingFileCount">The pending file count.</param>
        /// <returns>The message.</returns>
        string TransferDataMessage(int pendingFileCount);
        /// <summary>
        /// Both out values must be assigned by every implementation, even when it returns false.
        /// Callers should check the return value before relying on the count or the deadline.
        /// </summary>
        bool GetPendingLettersInformation(Company company, out int numberOfPendingLetters, out System.DateTime deadline);

        /// <summary>
        /// Are there pending worker postponement letters waiting to be given?
        /// </summary>
        /// <param name="company">The company.</param>
        /// <returns>True if there are pending letters</returns>
        bool AreWorkerPostponementLettersPending(Company company);

        /// <summary>
        /// Gets the e w opt in list that have been actioned
        /// </summary>
        /// <param name="company"></param>
        /// <param name="employees">List of employees to run tests against</param>
        /// <returns></returns>
        List<string> GetEWOptInActioned(Company company, ICollection<IEmployee> employees);

        /// <summary>
        /// Gets the list of NEJH to EW jobholder status change.
        /// </summary>
        /// <param name="company"></param>
        /// <param name="employees">List of employees to run tests against</param>
        /// <returns></returns>
        List<string> GetNEJHChangeToEW(Company company, ICollection<IEmployee> employees);

        /// <summary>
        /// Gets the list of employees details who have turning 22
        /// </summary>
        /// <param name="company"></param>
        /// <param name="employees">List of employees to run tests against</param>
        /// <returns></returns>
        List<int> GetEmployeesTurningTwentyTwoInCurrentPRP(Company company, ICollection<IEmployee> employees);

        /// <summary>
        /// Gets the list of employees whose postponement will be reenabled in the next PRP
        /// </summary>
        /// <param name="processDate">The process date.</param>
        /// <param name="startOfCurrentTaxYear">The first day of the current tax year.</param>
        /// <param name="employees">List of employees to run tests against</param>
        /// <returns>List of employees references whose postponement expire within the next tax year </returns>
        List<int> GetPostponementExpiryInPRP(System.DateTime? processDate, System.DateTime startOfCurrentTaxYear, ICollection<IEmployee> employees);

        /// <summary>
        /// Checks for tailored letters.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <returns>dates when tailored letters could be reissued</returns>
        List<System.DateTime> CheckForTailoredLetters(Company company);
    }
}
