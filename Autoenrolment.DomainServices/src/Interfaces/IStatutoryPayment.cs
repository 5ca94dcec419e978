namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// A payment component for statutory payments.
    /// </summary>
    public interface IStatutoryPayment
    {
        /// <summary>Gets the statutory payment type.</summary>
        StatutoryPaymentType PaymentType { get; }

        /// <summary>
        /// Gets the amount.
        /// </summary>
        /// <value>
        /// The amount.
        /// </value>
        double Amount { get; }
    }
}
