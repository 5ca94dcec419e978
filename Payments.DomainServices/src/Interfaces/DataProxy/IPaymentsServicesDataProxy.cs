/*
 * Declares a data proxy over payments data, covering the company, settings, payees, bank accounts,
 * employee payees, associations, payments, batches, update history and last-refresh dates. Several
 * lookups are overloads that differ only in their key, such as a creditor identifier versus a
 * string identifier, or integer employee references versus creditor ID strings.
 */
using System;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Collections;

using System.Collections.Generic;

namespace Payments.DomainServices.Interfaces.DataProxy
{
    public interface IPaymentsServicesDataProxy : IDataProxy
    {
        Company GetCompany();
        Settings GetPaymentsSettings();
        ICollection<Payee> GetAllPayees();
        ICollection<Payee> GetPayees(List<string> uuids);
        ICollection<Payee> GetPayeesByStatus(List<CreditorStatus> statuses);
        ICollection<Payee> GetPayeesByType(CreditorType payeeType);
        ICollection<Payee> GetAllPayeesForReconcile();
        ICollection<Payee> GetSuggestedPayeesForReconciliation(string firstName, string lastName, List<Tuple<string, string>> bankDetails);
        Payee GetPayee(PaymentsCreditorIdentifier id);
        Payee GetPayee(string UUID);
        ICollection<PayeeBankAccount> GetPayeeBankAccounts(PaymentsCreditorIdentifier id);
        /// <summary>
        /// Because the parameter is params, callers can pass references one by one or as a single
        /// array, and passing none gives an empty array.
        /// </summary>
        ICollection<EmployeePayee> GetEmployeePayeeData(params int[] refs);
        CompanyPayee GetCompanyPayeeData();
        ICollection<EmployeeBankAccount> GetEmployeeBankAccounts(EmployeeIdentifier id);
        CompanyPayeeAssociation GetCompanyPayeeAssociation();
        EmployeePayeeAssociation GetEmployeePayeeAssociation(PaymentsCreditorIdentifier id);
        /// <summary>
        /// Unlike the overload above, this one is keyed by the payments payee identifier string and
        /// returns the interface type.
        /// </summary>
        IEmployeePayeeAssociation GetEmployeePayeeAssociation(string sagePaymentsPayeeId);
        ICollection<Payment> GetPayments(Batch batch);
        ICollection<Payment> GetPayments(Payee payee);
        ICollection<Payment> GetPayments(List<TransactionStatus> states);
        ICollection<Payment> GetPayments(List<string> uuids);
        ICollection<Payment> GetPayments();
        ICollection<Payment> GetOverduePayments();
        ICollection<Batch> GetAllBatches();
        Batch GetBatch(int id);
        ICollection<EmployeePayee> GetEmployees(DateTime updatedOnOrAfter);
        ICollection<EmployeePayee> GetEmployees(int[] references);
        ICollection<EmployeePayee> GetEmployees(string[] creditorIds);
        ICollection<EmployeePayee> GetEmployees();
        /// <summary>
        /// Takes an employee identifier and a process date, and returns an UpdateHistory for that
        /// pair.
        /// </summary>
        UpdateHistory UpdateHistory(EmployeeIdentifier uid, DateTime processDate);
        SettingsDateLastRefreshed GetDateDataWasLastRefreshed();
    }
}
