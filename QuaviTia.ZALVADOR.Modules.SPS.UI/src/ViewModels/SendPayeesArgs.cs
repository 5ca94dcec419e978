/*
 * Carries the payee DTOs to send and a results collection, on top of the shared send arguments.
 */
using System.Collections.Generic;
using Payments.AppServices.Interfaces;

namespace SPS.UI.ViewModels
{
    public class SendPayeesArgs : BaseSendArgs<SendPayeesArgs>
    {
        public ICollection<PayeeDTO> Payees { get; set; }

        public ICollection<PayeeDTO> Results { get; set; }
    }
}
