// Stand-in for the payroll program's managed engine (the Sage.Msg assemblies, part of the payroll
// program's installation, not served by any registry here), with the calls the launchpad
// handlers make. The engine works on the company the payroll program has open; no payroll program
// runs here, so there is no open company: nothing is locked and nothing is counted.
namespace Sage.Msg.CrRules
{
    public static class CycDates
    {
        /// <summary>Whether the open company's cyclical re-enrolment date is locked.</summary>
        public static bool IsCRDateLocked()
        {
            return false;
        }
    }
}

namespace Sage.Msg.PayrollRules
{
    public static class MaxApprenticeshipsAccountHelper
    {
        /// <summary>Employees of the open company counted for the apprenticeship levy.</summary>
        public static int GetDebEligibilityCount()
        {
            return 0;
        }
    }
}
