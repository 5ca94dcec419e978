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
            return Sage.Msg.PayrollRules.OpenCompany.IsOpen && Sage.Msg.PayrollRules.OpenCompany.CrDateLocked;
        }
    }
}

namespace Sage.Msg.PayrollRules
{
    /// <summary>The company the payroll program has open, if any.</summary>
    public static class OpenCompany
    {
        public static bool IsOpen { get; set; }
        public static bool CrDateLocked { get; set; }
        public static int ApprenticeshipLevyEligibleCount { get; set; }
    }

    public static class MaxApprenticeshipsAccountHelper
    {
        /// <summary>Employees of the open company counted for the apprenticeship levy.</summary>
        public static int GetDebEligibilityCount()
        {
            return OpenCompany.IsOpen ? OpenCompany.ApprenticeshipLevyEligibleCount : 0;
        }
    }
}
