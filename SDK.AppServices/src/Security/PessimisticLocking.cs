/*
 * Reports, takes and releases locks on identified records through the domain service. Status runs
 * as a query. Lock and Unlock each initialise, open a repository transaction and call the domain
 * service directly. Its commit request then decides whether that transaction is committed or
 * rolled back. Any exception rolls back changes before being rethrown.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.AppServices.Security
{
    public class PessimisticLocking : BaseSecurityOperations, IPessimisticLockInternal
    {
        public PessimisticLocking(IRepositoryManager manager, IMappingContainerAssembly mapperAssembly) : base(manager, mapperAssembly)
        {
        }

        public ILockResultInternal[] Status(params IIdentifier[] identifiers)
        {
            System.Func<ILockResultInternal[]> predicate = () => DomainService.Status(identifiers);

            return Query(predicate);
        }

        public ILockResultInternal[] Lock(params IIdentifier[] identifiers)
        {
            try
            {
                Initialise();
                RepositoryManager.BeginTransaction();
                bool commitRequest = false;

                // The lambda captures commitRequest, so the value the domain service writes to its
                // out parameter is visible after the call.
                System.Func<ILockResultInternal[]> predicate = () => DomainService.Lock(identifiers, out commitRequest);

                var result = predicate();

                // When the domain service does not request a commit, changes are rolled back even
                // though the call succeeded.
                CompleteTransaction(commitRequest);

                return result;
            }
            catch (Exception e)
            {
                // Runs for a failure at any step, including one before the transaction began.
                Rollback();

                throw e;
            }
        }

        public ILockResultInternal[] Unlock(params IIdentifier[] identifiers)
        {
            try
            {
                Initialise();
                RepositoryManager.BeginTransaction();
                bool commitRequest = false;

                System.Func<ILockResultInternal[]> predicate = () => DomainService.Unlock(identifiers, out commitRequest);

                var result = predicate();

                CompleteTransaction(commitRequest);

                return result;
            }
            catch (Exception e)
            {
                Rollback();

                throw e;
            }
        }

        private void Rollback()
        {
            RepositoryManager.RollbackChanges();
        }

        private void CompleteTransaction(bool commit)
        {
            if (commit)
            {
                RepositoryManager.CommitTransaction();
            }
            else
            {
                RepositoryManager.RollbackChanges();
            }
        }
    }
}
