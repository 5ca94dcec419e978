/*
 * Holds a settable DateTime watermark.
 */
using System;
using System.Collections.Concurrent;

namespace Sage.IntegratedPayments.Service.Client
{
    internal class Watermark
    {
        /// <summary>
        /// The current watermark
        /// </summary>
        public DateTime Value { get; set; }

        public Watermark()
        {
            // Starts at MinValue, the same value ApplyFromDate treats as no date filter.
            Value = DateTime.MinValue;
        }
    }
}
