using System.Collections.Generic;
using System.Collections.ObjectModel;
using AECommon.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the non-UK worker confirmation grid (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class EmployeesConfirmNonUKWorkersCollection : ObservableCollection<EmployeeNonUKWorkerWrapper>
    {
        public EmployeesConfirmNonUKWorkersCollection()
        {
        }

        public EmployeesConfirmNonUKWorkersCollection(IEnumerable<EmployeeNonUKWorkerWrapper> items) : base(items)
        {
        }
    }
}
