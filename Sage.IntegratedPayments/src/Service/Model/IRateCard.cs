namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Representing a rate card available on the service
    /// </summary>
    public interface IRateCard : ICurrencyCode 
    {
        /// <summary>
        /// The generated id of the rate card
        /// </summary>
        Guid UUID { get; set; }

        /// <summary>
        /// When this rate card becomes live
        /// </summary>
        DateTime EffectiveDate { get; set; }

        /// <summary>
        /// This is the rate at which the exchange would take place if the client were exchanging at spot rate.
        /// This is the rate at which the conversion is done between 2 banks.
        /// </summary>
        decimal SpotRate { get; set; }

        /// <summary>
        /// This is the rate of the mid value less our service fee.
        /// This means for our client when paying us, we do at a loss.
        /// </summary>
        decimal BuyRate { get; set; }

        /// <summary>
        /// This is the rate of the mid value plus our service fee
        /// </summary>
        decimal SellRate { get; set; }

        /// <summary>
        /// the file name of this rate card
        /// </summary>
        string Filename { get; set; }
    }
}
