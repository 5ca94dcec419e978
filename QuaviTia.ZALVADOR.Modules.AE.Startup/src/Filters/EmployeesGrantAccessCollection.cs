using System.Collections.Generic;
using System.Collections.ObjectModel;
using AECommon.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the grant access grid (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class EmployeesGrantAccessCollection : ObservableCollection<UserAccessRightsWrapper>
    {
        public EmployeesGrantAccessCollection()
        {
        }

        public EmployeesGrantAccessCollection(IEnumerable<UserAccessRightsWrapper> items) : base(items)
        {
        }
    }
}
