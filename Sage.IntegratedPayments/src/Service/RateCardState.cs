/*
 * Serialisable availability flag for the rate card plus the TimeSpan at which down time ends;
 * CurrentRateCard exposes it as State.
 */
using System;
using System.Runtime.Serialization;
using Sage.IntegratedPayments.Model;
using Sage.IntegratedPayments.Service;

namespace Sage.IntegratedPayments.Service
{
    [DataContract]
    public class RateCardState
        : Model.IRateCardState {

        [DataMember]
        public bool IsAvailable { get; set; }

        [DataMember]
        public TimeSpan DownTimeEnd { get; set; }
    }
}
