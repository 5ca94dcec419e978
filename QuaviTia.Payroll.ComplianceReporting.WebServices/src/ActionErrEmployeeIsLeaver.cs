/*
 * Error reported when an incoming notification's employee has already left; Name returns its
 * interface name and Description starts with a default text that callers may replace.
 */
using System;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class ActionErrEmployeeIsLeaver : IActionErrEmployeeIsLeaver1, IIncomingNotifActionError
    {
        public ActionErrEmployeeIsLeaver()
        {
            Description = "The employee is a leaver";
        }

        public string Name => "IActionErrEmployeeIsLeaver1";

        public string Description { get; set; }
        public DateTime LeaveDate { get; }
    }
}
