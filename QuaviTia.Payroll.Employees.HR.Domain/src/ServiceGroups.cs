/*
 * Holds one ServiceGroupCollection per area: payslips, timesheets, documents, HR, core, and
 * starters and leavers.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class ServiceGroups
    {
        /// <summary>
        /// Every area is left null here; no empty collections are created.
        /// </summary>
        public ServiceGroups()
        { 
        }
       
        /// <summary>
        /// Each parameter defaults to null, so any area not passed in stays null, and callers must
        /// null-check an area before reading its lists.
        /// </summary>
        public ServiceGroups(ServiceGroupCollection payslips = null, ServiceGroupCollection timesheets = null, ServiceGroupCollection documents = null, ServiceGroupCollection hr = null, ServiceGroupCollection core = null, ServiceGroupCollection startersLeavers = null)
        {
            Payslips = payslips;
            Timesheets = timesheets;
            Documents = documents;
            Hr = hr;
            Core = core;
            StartersLeavers = startersLeavers;
        }

        public ServiceGroupCollection Payslips { get; set; }
        public ServiceGroupCollection Timesheets { get; set; }
        public ServiceGroupCollection Documents { get; set; }
        public ServiceGroupCollection Hr { get; set; }
        public ServiceGroupCollection Core { get; set; }
        public ServiceGroupCollection StartersLeavers { get; set; }

    }
}
