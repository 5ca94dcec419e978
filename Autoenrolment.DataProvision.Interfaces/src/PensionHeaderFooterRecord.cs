/*
 * Holds the values a pension file carries in its header or footer, with a copy constructor for
 * duplicating an existing record.
 */
using System;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision.Interfaces
{
    public class PensionHeaderFooterRecord
    {
        public PensionHeaderFooterRecord() { }
        /// <summary>
        /// Copies all ten properties one at a time, so a property added to the class must also be
        /// added here or copies will silently lose it. A null argument throws
        /// NullReferenceException on the first read.
        /// </summary>
        public PensionHeaderFooterRecord(PensionHeaderFooterRecord headerFooterRecord)
        {
            ReferenceNumber = headerFooterRecord.ReferenceNumber;
            RecordCount = headerFooterRecord.RecordCount;
            EarningsPeriodStartDate = headerFooterRecord.EarningsPeriodStartDate;
            EarningsPeriodEndDate = headerFooterRecord.EarningsPeriodEndDate;
            PaymentSource = headerFooterRecord.PaymentSource;
            PaymentDueDate = headerFooterRecord.PaymentDueDate;
            PaymentFrequency = headerFooterRecord.PaymentFrequency;
            GroupName = headerFooterRecord.GroupName;
            ProviderSendingJoinerPacks = headerFooterRecord.ProviderSendingJoinerPacks;
            FulfilmentViaEmail = headerFooterRecord.FulfilmentViaEmail;
        }

        public string ReferenceNumber { get; set; }
        public int RecordCount { get; set; }
        /// <summary>
        /// The nullable dates let a header leave the earnings period or payment due date absent
        /// instead of holding a default date.
        /// </summary>
        public DateTime? EarningsPeriodStartDate { get; set; }
        public DateTime? EarningsPeriodEndDate { get; set; }
        public string PaymentSource { get; set; }
        public DateTime? PaymentDueDate { get; set; }
        public Frequency PaymentFrequency { get; set; }
        public string GroupName { get; set; }
        public bool ProviderSendingJoinerPacks { get; set; }
        public bool FulfilmentViaEmail { get; set; }
    }
}
