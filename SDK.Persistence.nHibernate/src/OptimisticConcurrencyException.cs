using System;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Thrown when a client's projection no longer matches the stored record it was read from.
    /// </summary>
    public class OptimisticConcurrencyException : Exception
    {
        public OptimisticConcurrencyException(string message)
            : base(message)
        {
        }
    }
}
