/*
 * Carries the pension schemes and employees that PhasingPreviewViewModel.Print passes, as new
 * lists, to PrintPhasingPreviewViewModel.
 */
using System.Collections.Generic;
using AE.UI.Wrappers;

namespace AE.UI.ViewModels
{
    class PrintPhasingPreviewArguments
    {
        public PrintPhasingPreviewArguments()
        {
        }

        public List<PhasedPensionSchemeWrapper> PensionSchemes { get; set; }

        public List<PhasedEmployeeWrapper> Employees { get; set; }
    }
}
