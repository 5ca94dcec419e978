/*
 * Gives an employee projection its bank accounts, its update history and its payee association
 * through the payments data proxy. The constructor rejects null arguments and keeps the entity's
 * UID as an EmployeeIdentifier. BankAccounts and UpdateHistory pass that UID to the proxy, while
 * GetEmployeePayeeAssociation looks up by the payee ID it is given.
 */
using System;
using System.Collections.Generic;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Navigation
{
    public class EmployeePayeeNavigation : IEmployeePayeeNavigation
    {
        private readonly EmployeeIdentifier _uid;

        public EmployeePayeeNavigation(IPaymentsServicesDataProxy dataProxy, IBaseDomainEntity domainEntity)
        {
            if (dataProxy == null)
            {
                throw new ArgumentNullException("dataProxy");
            }

            if (domainEntity == null)
            {
                throw new ArgumentNullException("domainEntity");
            }

            _uid = domainEntity.UID as EmployeeIdentifier;
            
            DataProxy = dataProxy;
        }

        protected IPaymentsServicesDataProxy DataProxy { get; set; }

        public ICollection<EmployeeBankAccount> BankAccounts()
        {
            return DataProxy.GetEmployeeBankAccounts(_uid);
        }

        /// <summary>
        /// processDate is passed on with the employee identifier, and the proxy decides which
        /// history record a date selects.
        /// </summary>
        public UpdateHistory UpdateHistory(DateTime processDate)
        {
            return DataProxy.UpdateHistory(_uid, processDate);
        }

        public IEmployeePayeeAssociation GetEmployeePayeeAssociation(string sagePaymentsPayeeId)
        {
            return DataProxy.GetEmployeePayeeAssociation(sagePaymentsPayeeId);
        }
    }
}
