namespace BelneLor.Common.ProgrammingByContract
{
    using System;
    using BelneLor.Common.Rules;

    /// <summary>
    /// The Assertion failed.
    /// </summary>
    [Serializable]
    public class AssertionException : ContractException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssertionException" /> class.
        /// </summary>
        internal AssertionException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssertionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        internal AssertionException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssertionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        internal AssertionException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssertionException"/> class.
        /// </summary>
        /// <param name="rule">The rule, where the exception was thrown</param>
        internal AssertionException(IRule rule) : base(rule)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssertionException"/> class.
        /// </summary>
        /// <param name="rule">The rule, where the exception was thrown</param>
        /// <param name="message">The message.</param>
        internal AssertionException(IRule rule, string message) : base(rule, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssertionException"/> class.
        /// </summary>
        /// <param name="rule">The rule, where the exception was thrown</param>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        internal AssertionException(IRule rule, string message, Exception inner) : base(rule, message, inner)
        {
        }

        #endregion
    }
}
