namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Payment interface
    /// </summary>
    public interface IPayment
    {
        /// <summary>
        /// Gets the name of the payment.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; }

        /// <summary>
        /// Gets the amount.
        /// </summary>
        /// <value>
        /// The amount.
        /// </value>
        double Amount { get; }
    }
}
