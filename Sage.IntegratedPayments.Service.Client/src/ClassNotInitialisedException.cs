namespace Sage.IntegratedPayments.Service.Client
{
    using System;

    /// <summary>
    /// An exception indicating the class has not been initialised yet.
    /// </summary>
    [Serializable]
    public class ClassNotInitialisedException : Exception
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="ClassNotInitialisedException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ClassNotInitialisedException(string message)
            : base(message)
        {
        }
    }
}
