/*
 * Carries the payee matches sent for reconciliation and the matches the service returns.
 */
using System.Collections.Generic;
using Payments.AppServices.Interfaces;

namespace SPS.UI.ViewModels
{
    public class SendReconcileArgs : BaseSendArgs<SendReconcileArgs>
    {
        public ICollection<MatchablePayeeDTO> Data { get; set; }
        public ICollection<MatchablePayeeDTO> Results { get; set; }
    }
}
