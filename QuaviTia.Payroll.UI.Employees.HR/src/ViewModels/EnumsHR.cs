/*
 * Declares two enumerations for the HR views: setup steps, each tagged with a PreRequisite
 * attribute holding resource keys for a title, a description and help text, and kinds of upload.
 */
using QuaviTia.Payroll.UI.Common.Helpers;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    public enum DoItNowActionHR
    {
        [PreRequisite(Line1 = "HR.Setup.LoginTitle",Line2 = "HR.Setup.LoginDescription", HelpTextContent = "HR.Setup.LoginHelp")]
        Login = 1,

        [PreRequisite(Line1 = "HR.Setup.RegisterTitle", Line2 = "HR.Setup.RegisterDescription", HelpTextContent = "HR.Setup.RegisterHelp")]
        RegisterCompany = 2,

        /// <summary>
        /// With no explicit value, this member follows RegisterCompany = 2 and becomes 3; the rest
        /// continue up to VisitPayslipsPortal = 6.
        /// </summary>
        [PreRequisite(Line1 = "HR.Setup.ManageUsersTitle", Line2 = "HR.Setup.ManageUsersDescription", HelpTextContent = "HR.Setup.ManageUsersHelp")]
        ManageAccessRights,

        [PreRequisite(Line1 = "HR.Setup.ManageEmployeesTitle", Line2 = "HR.Setup.ManageEmployeesDescription", HelpTextContent = "HR.Setup.ManageEmployeesHelp")]
        ManageYourEmployees,

        [PreRequisite(Line1 = "HR.Setup.UploadHistoricalTitle", Line2 = "HR.Setup.UploadHistoricalDescription", HelpTextContent = "HR.Setup.UploadHistoricalHelp")]
        UploadAnyHistoricalPayslips,

        [PreRequisite(Line1 = "HR.Setup.VisitPortalTitle", Line2 = "HR.Setup.VisitPortalDescription", HelpTextContent = "HR.Setup.VisitPortalHelp")]
        VisitPayslipsPortal
    }
    public enum UploadType
    {
        /// <summary>
        /// As the first member, None is 0, the value an unset UploadType holds.
        /// </summary>
        None,
        OnlineP60s,
        CurrentPayslips,
        HistoricalPayslips
    }
}
