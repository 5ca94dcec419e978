namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Specifying the payment type to structure the data.
    /// </summary>
    public enum StatutoryPaymentType
    {
        /// <summary>
        /// The statutory sick pay
        /// </summary>
        StatutorySickPay,

        /// <summary>
        /// The statutory maternity pay
        /// </summary>
        StatutoryMaternityPay,

        /// <summary>
        /// The statutory paternity pay ordinary
        /// </summary>
        StatutoryPaternityPayOrdinary,

        /// <summary>
        /// The statutory paternity pay additional
        /// </summary>
        StatutoryPaternityPayAdditional,

        /// <summary>
        /// The statutory adoption pay
        /// </summary>
        StatutoryAdoptionPay
    }
}
