/*
 * Event data that carries an export's type, payment frequency and total step count, all set once
 * in the constructor because the setters are private.
 */
using System;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DomainServices
{
    public class ExportEventArgs : EventArgs
    {
        public ExportEventArgs(ExportType exportType, string paymentFrequency, int totalSteps)
        {
            ExportType = exportType;
            PaymentFrequency = paymentFrequency;
            TotalSteps = totalSteps;
        }

        public ExportType ExportType { get; private set; }

        public string PaymentFrequency { get; private set; }

        /// <summary>
        /// Stored as passed in, because the constructor does no range check, so zero or negative
        /// counts are kept.
        /// </summary>
        public int TotalSteps { get; private set; }
    }
}
