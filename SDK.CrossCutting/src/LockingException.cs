/*
 * Exception hierarchy for locking failures, with pessimistic and optimistic subtypes. The given
 * message is held in a field and returned by the overridden Message property.
 */
using System;

namespace SDK.CrossCutting
{
    public class LockingException : Exception
    {
        private readonly string _message;

        /// <summary>
        /// Both subtypes call this constructor, so _message stays null and Message returns null.
        /// </summary>
        public LockingException() { }

        public LockingException(string message)
        {
            _message = message;
        }

        public override string Message
        {
            get
            {
                return _message;
            }
        }
    }

    public class PessimisticLockException : LockingException
    {
        public PessimisticLockException() : base()
        { }
    }

    public class OptimisticLockException : LockingException
    {
        public OptimisticLockException() : base()
        { }
    }
}
