/*
 * Observable list of user access-rights wrappers with an empty constructor and a seeding
 * constructor, used as the access-rights grid's collection type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ImportTimesheets.UI.Wrappers;

namespace ImportTimesheets.UI
{
    public class EmployeesGrantAccessCollection : ObservableCollection<UserAccessRightsWrapper>
    {
        public EmployeesGrantAccessCollection() : base()
        {

        }

        public EmployeesGrantAccessCollection(IEnumerable<UserAccessRightsWrapper> collection) : base(collection)
        {
        }
    }
}
