/*
 * Settable registration flags, one per online service: payslips, documents, timesheets, employees
 * and HR. Each starts false.
 */
namespace QuaviTiaI.Licensing
{
    public class ServiceFlags
    {
        public bool RegisteredForOnlinePayslips { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
        public bool RegisteredForOnlineTimesheets { get; set; }
        public bool RegisteredForEmployees { get; set; }
        public bool RegisteredForCakeHR { get; set; }
    }
}
