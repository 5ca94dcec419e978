/*
 * Serialisable rate card row: a currency's sell rate from its effective date, with cutoff time and
 * availability; CurrentRateCard holds a sequence of these.
 */
using System;
using System.Runtime.Serialization;
using Sage.IntegratedPayments.Model;

namespace Sage.IntegratedPayments.Service
{
    [DataContract]
    public class RateCardRow
        : Model.IRateCardRow {

        [DataMember]
        public ISO4217 Currency { get; set; }

        [DataMember]
        public DateTime EffectiveDate { get; set; }

        [DataMember]
        public decimal SellRate { get; set; }

        [DataMember]
        public TimeSpan CutoffTime { get; set; }

        [DataMember]
        public bool Available { get; set; }
    }
}
