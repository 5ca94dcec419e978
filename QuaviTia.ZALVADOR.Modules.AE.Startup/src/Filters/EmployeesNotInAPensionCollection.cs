using System.Collections.Generic;
using System.Collections.ObjectModel;
using AE.HillValley.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the "not in a pension" organise data step (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class EmployeesNotInAPensionCollection : ObservableCollection<HillValleyEmployeeWrapper>
    {
        public EmployeesNotInAPensionCollection()
        {
        }

        public EmployeesNotInAPensionCollection(IEnumerable<HillValleyEmployeeWrapper> items) : base(items)
        {
        }
    }
}
