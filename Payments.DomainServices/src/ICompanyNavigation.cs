using System;
using System.Collections.Generic;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices
{
    public interface ICompanyNavigation : INavigation
    {
        Settings PaymentsSettings();
        /// <summary>
        /// Null means the company has no payments dataset linked.
        /// </summary>
        Guid? AssociatedDatasetIdentifier();
        bool HasAssociatedPaymentsDataset();

        /// <summary>
        /// Returns a collection of batches
        /// </summary>
        /// <returns> A collection of items </returns>
        ICollection<Batch> Batches();

        /// <summary>
        /// Returns a single batch for the selected batch id
        /// </summary>
        /// <param name="id">The id for which we want the Batch</param>
        /// <returns> Batch for the specified id </returns>
        Batch Batch(int id);

        /// <summary>
        /// Returns a single payee for the selected id.
        /// </summary>
        /// <param name="uuid">The id of the payee to return.</param>
        /// <returns>A single payee for the specified id.</returns>
        Payee GetPayee(string uuid);

        /// <summary>
        /// Returns a collection of payees
        /// </summary>
        /// <returns> A collection of items </returns>
        ICollection<Payee> GetPayees();

        /// <summary>
        /// Returns a collection of payees for a collection of id's.
        /// </summary>
        /// <param name="uuids">The list of identifiers for which to return the corresponding payees.</param>
        /// <returns>A collection of items, which may be empty should the 'uuids' list contain no valid identifiers.</returns>
        ICollection<Payee> GetPayees(List<string> uuids);

        /// <summary>
        /// Returns a collection of payees in the specified statuses
        /// </summary>
        /// <returns> A collection of items </returns>
        ICollection<Payee> GetPayeesByStatus(List<CreditorStatus> statuses);

        /// <summary>
        /// Returns all the payees for reconciliation
        /// </summary>
        /// <returns></returns>
        ICollection<Payee> GetAllPayeesForReconcile();

        /// <summary>
        /// Returns a collection of suggested payees for potential reconciliation
        /// </summary>
        /// <param name="firstName">Forename of payee(s) to suggest</param>
        /// <param name="lastName">Surname of payee(s) to suggest</param>
        /// <param name="bankDetails">Bank details of payee(s) to suggest. Tuple is in the format (SortCode, AccountNumber)</param>
        /// <returns></returns>
        ICollection<Payee> GetSuggestedPayeesForReconciliation(string firstName, string lastName, List<Tuple<string, string>> bankDetails);

        #region Payment

        /// <summary>
        /// Returns a collection of payments
        /// </summary>
        /// <returns> A collection of items </returns>
        ICollection<Payment> GetPayments();

        /// <summary>
        /// Returns a collection of payments in the specified status
        /// </summary>
        /// <returns> A collection of items </returns>
        ICollection<Payment> GetPayments(List<TransactionStatus> states);

        /// <summary>
        /// Returns a collection of payments for a collection of id's.
        /// </summary>
        /// <param name="uuids">The list of identifiers for which to return the corresponding payments.</param>
        /// <returns>A collection of items, which may be empty should the 'uuids' list contain no valid identifiers.</returns>
        ICollection<Payment> GetPayments(List<string> uuids);

        /// <summary>
        /// Returns a collection of payments that are due/overdue.
        /// </summary>
        /// <returns>A collection of items.</returns>
        ICollection<Payment> GetOverduePayments();

        /// <summary>
        /// Returns a collection of payments that have issues to resolve.
        /// </summary>
        /// <returns>A collection of items.</returns>
        ICollection<Payment> GetPaymentsWithIssuesToResolve();

        #endregion

        /// <summary>
        /// Employees changed on or after the specified date
        /// </summary>
        /// <param name="updatedOnOrAfter">The date on or after which the returned employees will have been changed.</param>
        /// <returns></returns>
        ICollection<EmployeePayee> GetEmployees(DateTime updatedOnOrAfter);

        /// <summary>
        /// Retrieves all employee payees based on the collection of refs passed in
        /// </summary>
        /// <param name="references">Collection of refs to search</param>
        /// <returns>Collection of employee payee projections</returns>
        ICollection<EmployeePayee> GetEmployees(int[] references);

        /// <summary>
        /// Retrieves all employee payees based on the collection of IDs passed in
        /// </summary>
        /// <param name="ids">Collection of IDs to search</param>
        /// <returns>Collection of employee payee projections</returns>
        ICollection<EmployeePayee> GetEmployees(string[] ids);

        /// <summary>
        /// Retrieves all employee payees
        /// </summary>
        /// <returns></returns>
        ICollection<EmployeePayee> GetEmployees();
    }
}
