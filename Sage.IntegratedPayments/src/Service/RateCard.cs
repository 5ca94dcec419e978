/*
 * Rate card entry for one currency, with effective date, spot, buy and sell rates, file name,
 * cutoff time and availability, registered as currentratecards. No property carries DataMember, so
 * the data contract serialiser writes none of them.
 */
using System;
using System.Runtime.Serialization;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Model;
using Sage.IntegratedPayments.Service;

namespace Sage.IntegratedPayments.Service
{
    [SMECollection ( "currentratecards" )]
    [DataContract]
    public class RateCard
        : Model.IRateCard {

        public Guid UUID { get; set; }

        public DateTime EffectiveDate { get; set; }

        public ISO4217 Currency { get; set; }

        public decimal SpotRate { get; set; }

        public decimal BuyRate { get; set; }

        public decimal SellRate { get; set; }

        public string Filename { get; set; }

        public TimeSpan CutoffTime { get; set; }

        public bool Available { get; set; }
    }
}
