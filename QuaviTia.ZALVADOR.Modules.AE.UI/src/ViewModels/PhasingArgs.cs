/*
 * Argument object passed between the phasing views, carrying the phasing state and a cancellation
 * flag.
 */
using Autoenrolment.AppServices.Interfaces;

namespace AE.UI.ViewModels
{
    public class PhasingArgs
    {
        public PhasingState PhasingState { get; set; }

        public bool ManagementCancelled { get; set; }
    }
}
