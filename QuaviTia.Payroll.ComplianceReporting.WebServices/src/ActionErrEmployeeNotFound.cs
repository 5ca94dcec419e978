/*
 * Error reported when an incoming notification's employee cannot be matched; Name returns its
 * interface name and Description starts with a default text.
 */
namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class ActionErrEmployeeNotFound : IActionErrEmployeeNotFound1, IIncomingNotifActionError
    {
        public ActionErrEmployeeNotFound()
        {
            Description = "The employee was not found";
        }
        public string Name =>  "IActionErrEmployeeNotFound1";

        public string Description { get; set; }
    }
}
