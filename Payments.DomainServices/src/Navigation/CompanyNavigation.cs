/*
 * Gives a company projection its navigation queries, and each one passes straight through to the
 * payments data proxy given to the constructor. The settings helpers read the payments settings
 * and interpret DatasetIdentifier. GetPaymentsWithIssuesToResolve builds a fixed status list for
 * the status filter. No result is cached, so every call goes back to the proxy.
 */
using System;
using System.Collections.Generic;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Navigation
{
    public class CompanyNavigation : ICompanyNavigation
    {
        private readonly CompanyIdentifier _uid;

        public CompanyNavigation(IPaymentsServicesDataProxy dataProxy, IBaseDomainEntity domainEntity)
        {
            if (dataProxy == null)
            {
                throw new ArgumentNullException("dataProxy");
            }

            if (domainEntity == null)
            {
                throw new ArgumentNullException("domainEntity");
            }

            _uid = domainEntity.UID as CompanyIdentifier;

            DataProxy = dataProxy;
        }

        protected IPaymentsServicesDataProxy DataProxy { get; set; }

        /// <summary>
        /// The proxy call takes no company argument, so the settings returned do not depend on
        /// which entity this navigation was built for.
        /// </summary>
        public Settings PaymentsSettings()
        {
            return DataProxy.GetPaymentsSettings();
        }

        /// <summary>
        /// Returns null when DatasetIdentifier is null or empty. It also returns null when the
        /// value is not 32 hex digits without hyphens, because ParseExact with format N then throws
        /// a FormatException, which is caught here. Example: "0f8fad5bd9cb469fa16570867728950e"
        /// parses to a Guid, and the same value written with hyphens returns null.
        /// </summary>
        public Guid? AssociatedDatasetIdentifier()
        {
            try
            {
                var settings = PaymentsSettings();
                return string.IsNullOrEmpty(settings.DatasetIdentifier)
                    ? (Guid?)null
                    : Guid.ParseExact(settings.DatasetIdentifier, "N");

            }
            catch (FormatException)
            {
                return null;
            }

        }

        /// <summary>
        /// Checks only that DatasetIdentifier is non-empty, so it returns true for a malformed
        /// value for which AssociatedDatasetIdentifier returns null.
        /// </summary>
        public bool HasAssociatedPaymentsDataset()
        {
            return !string.IsNullOrEmpty(PaymentsSettings().DatasetIdentifier);
        }

        public ICollection<Payee> PayeesByType(CreditorType payeeType)
        {
            return DataProxy.GetPayeesByType(payeeType);
        }

        public ICollection<Payee> AllPayees()
        {
            return DataProxy.GetAllPayees();
        }

        public ICollection<Batch> Batches()
        {
            return DataProxy.GetAllBatches();
        }

        public Batch Batch(int id)
        {
            return DataProxy.GetBatch(id);
        }

        public Payee GetPayee(string uuid)
        {
            return DataProxy.GetPayee(uuid);
        }

        public ICollection<Payment> GetPayments()
        {
            return DataProxy.GetPayments();
        }

        public ICollection<Payment> GetPayments(List<TransactionStatus> states)
        {
            return DataProxy.GetPayments(states);
        }

        public ICollection<Payment> GetPayments(List<string> uuids)
        {
            return DataProxy.GetPayments(uuids);
        }

        /// <summary>
        /// Uses the same proxy call as AllPayees.
        /// </summary>
        public ICollection<Payee> GetPayees()
        {
            return DataProxy.GetAllPayees();
        }

        public ICollection<Payee> GetPayees(List<string> uuids)
        {
            return DataProxy.GetPayees(uuids);
        }

        public ICollection<Payee> GetPayeesByStatus(List<CreditorStatus> statuses)
        {
            return DataProxy.GetPayeesByStatus(statuses);
        }

        public ICollection<Payee> GetAllPayeesForReconcile()
        {
            return DataProxy.GetAllPayeesForReconcile();  
        }

        /// <summary>
        /// The name parts and the bank details, given as pairs of strings, are passed on unchanged;
        /// the proxy does the matching.
        /// </summary>
        public ICollection<Payee> GetSuggestedPayeesForReconciliation(string firstName, string lastName, List<Tuple<string, string>> bankDetails)
        {
            return DataProxy.GetSuggestedPayeesForReconciliation(firstName, lastName, bankDetails);
        }

        public ICollection<EmployeePayee> GetEmployees(DateTime updatedOnOrAfter)
        {
            return DataProxy.GetEmployees(updatedOnOrAfter);
        }

        public ICollection<EmployeePayee> GetEmployees(int[] references)
        {
            return DataProxy.GetEmployees(references);
        }

        public ICollection<EmployeePayee> GetEmployees(string[] ids)
        {
            return DataProxy.GetEmployees(ids);
        }

        public ICollection<EmployeePayee> GetEmployees()
        {
            return DataProxy.GetEmployees();
        }

        public ICollection<Payment> GetOverduePayments()
        {
            return DataProxy.GetOverduePayments();
        }

        /// <summary>
        /// Treats the four failed statuses plus Returned, Rejected and Query as issues. A status
        /// added to TransactionStatus is not counted here until it is listed. The list is rebuilt
        /// on every call and filtered through GetPayments(states).
        /// </summary>
        public ICollection<Payment> GetPaymentsWithIssuesToResolve()
        {
            return GetPayments(new List<TransactionStatus>
                {
                    TransactionStatus.FailedTier1,
                    TransactionStatus.FailedPreProcessing,
                    TransactionStatus.FailedPostProcessing,
                    TransactionStatus.FailedTier2,
                    TransactionStatus.Returned,
                    TransactionStatus.Rejected,
                    TransactionStatus.Query
                }
            );
        }
    }
}
