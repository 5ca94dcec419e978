/*
 * Adapts an NHibernate transaction to ITransactionWrapper, forwarding each call.
 */
using NHibernate;
using SDK.DomainServices.Interfaces;

internal class TransactionWrapper : ITransactionWrapper
{
    private ITransaction _transaction;

    public TransactionWrapper(ITransaction transaction)
    {
        _transaction = transaction;
    }

    public bool IsActive
    {
        get{ return _transaction.IsActive; }
    }

    public void Commit()
    {
        _transaction.Commit();
    }

    public void Rollback()
    {
        _transaction.Rollback();
    }

    public void Dispose()
    {
        // The reference is dropped after disposal, so any later call on this wrapper throws
        // NullReferenceException.
        _transaction.Dispose();
        _transaction = null;
    }
}
