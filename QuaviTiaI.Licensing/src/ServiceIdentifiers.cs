/*
 * SLS software ID constants for add-on services such as pensions, employee benefits, online
 * payslips, timesheets and bureau. GetPayrollType and GetServices use none of them.
 */
namespace QuaviTiaI.Licensing
{
    public static class ServiceIdentifiers
    {
        public const string SLS_PensionModule_SoftwareID = "QuaviTia.SBD.50.AutomatedPensions";
        public const string SLS_EmployeeBenefits_SoftwareID = "QuaviTia.SBD.50.EmployeeBenefits";
        public const string SLS_OnlinePayslips_SoftwareID = "QuaviTiaI.OnlinePayslips";
        public const string SLS_PDX_SoftwareID = "QUAVITIA.AUTOMATEDPENSIONS.PDX";
        public const string SLS_Timesheets_SoftwareID = "QuaviTiaI.OnlineTimesheets";
        public const string SLS_CakeHR_SoftwareID = "Sage.CakeHR";
        public const string SLS_OnlineBureau_SoftwareID = "QuaviTiaI.OnlineBureau";
    }
}
