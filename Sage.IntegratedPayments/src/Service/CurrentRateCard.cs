/*
 * Serialisable current rate card: an availability state plus a sequence of rate rows, exposed
 * through ICurrentRateCard.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Sage.IntegratedPayments.Model;
using Sage.IntegratedPayments.Service;

namespace Sage.IntegratedPayments.Service
{
    [DataContract]
    public class CurrentRateCard
        : Model.ICurrentRateCard {

        [DataMember]
        public RateCardState State { get; set; }

        Model.IRateCardState Model.ICurrentRateCard.State {
            get {
                return State;
            }
        }

        [DataMember]
        public IEnumerable<RateCardRow> Rates { get; set; }

        /// <summary>
        /// Builds a new array from Rates on every call; a null Rates makes ToArray throw
        /// ArgumentNullException.
        /// </summary>
        Model.IRateCardRow[] Model.ICurrentRateCard.Rates {
            get {
                return Rates.ToArray ();
            }
        }
    }
}
