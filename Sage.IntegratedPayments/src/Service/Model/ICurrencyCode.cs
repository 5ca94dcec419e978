namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Reference to a CurencyCode down loaded from the Sage 300 data set
    /// </summary>
    public interface ICurrencyCode
    {
        /// <summary>
        /// ISO 4217 code
        /// </summary>
        Sage.IntegratedPayments.Model.ISO4217 Currency { get; }

        /// <summary>
        /// Cutoff time in payment service 
        /// </summary>
        TimeSpan CutoffTime {get; }
        
        /// <summary>
        /// service running normally?
        /// </summary>
        bool Available { get; }
    }
}
