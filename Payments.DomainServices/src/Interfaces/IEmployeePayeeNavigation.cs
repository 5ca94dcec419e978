/*
 * Declares navigation from an employee payee to its bank accounts, to its update history for a
 * process date, and to its association by payee identifier.
 */
namespace Payments.DomainServices.Interfaces
{
    using System;
    using SDK.DomainServices.Interfaces;
    using Payments.DomainServices;

    public interface IEmployeePayeeNavigation : INavigation
    {
        System.Collections.Generic.ICollection<EmployeeBankAccount> BankAccounts();
        UpdateHistory UpdateHistory(DateTime processDate);
        IEmployeePayeeAssociation GetEmployeePayeeAssociation(string sagePaymentsPayeeId);
    }
}
