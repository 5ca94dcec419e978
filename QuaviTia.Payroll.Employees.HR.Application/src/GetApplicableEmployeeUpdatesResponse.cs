/*
 * Holds the employee updates and changed absences gathered for payroll import, plus the base
 * success flag and messages.
 */
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetApplicableEmployeeUpdatesResponse : BaseResponse
    {
        public IEnumerable<Domain.EmployeeUpdate> Updates { get; set; }

        public IEnumerable<Domain.CacheEmployeeAbsence> Absences { get; set; }

        public GetApplicableEmployeeUpdatesResponse()
        {
            Updates = new List<Domain.EmployeeUpdate>();
            Absences = new List<Domain.CacheEmployeeAbsence>();
        }

        public bool HasUpdates()
        {
            // Returns true if either list has an item, so absences alone count; a null list counts
            // as empty.
            return (Updates != null && Updates.Any()) || (Absences != null && Absences.Any());
        }
    }
}
