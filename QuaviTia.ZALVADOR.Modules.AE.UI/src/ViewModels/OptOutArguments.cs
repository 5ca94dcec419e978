/*
 * Carries the collection of employees handed to an opt-out page.
 */
using System.Collections.ObjectModel;
using AECommon.Wrappers;

namespace AE.UI.ViewModels
{
    public class OptOutArguments
    {
        public ObservableCollection<EmployeeWrapper> Employees { get; set; }
    }
}
