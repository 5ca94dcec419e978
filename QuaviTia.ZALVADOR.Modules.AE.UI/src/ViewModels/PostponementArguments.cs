/*
 * A plain holder for one settable observable collection of employee wrappers.
 */
using System.Collections.ObjectModel;
using AECommon.Wrappers;

namespace AE.UI.ViewModels
{
    public class PostponementArguments
    {
        public ObservableCollection<EmployeeWrapper> Employees { get; set; }
    }
}
