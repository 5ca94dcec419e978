/*
 * Enumerates seven HR setup actions, each tagged by a PreRequisite attribute with three strings: a
 * title (Line1), a description (Line2) and help text (HelpTextContent). All three strings share
 * the HR.Setup prefix. Values run from 1 to 7 in declaration order.
 */
using QuaviTia.Payroll.UI.Common.Helpers;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    /// <summary>
    /// The "to do" action for Sage HR.
    /// </summary>
    public enum DoItNowActionHR
    {
        /// <summary>
        /// Login is pinned to 1, so the default value 0 matches no member; later members count on
        /// from it, making RegisterCompany 2.
        /// </summary>
        [PreRequisite(Line1 = "HR.Setup.LoginTitle",
            Line2 = "HR.Setup.LoginDescription",
            HelpTextContent = "HR.Setup.LoginHelp")]
        Login = 1,

        [PreRequisite(Line1 = "HR.Setup.RegisterTitle",
            Line2 = "HR.Setup.RegisterDescription",
            HelpTextContent = "HR.Setup.RegisterHelp")]
        RegisterCompany,

        [PreRequisite(Line1 = "HR.Setup.ManageUsersTitle",
            Line2 = "HR.Setup.ManageUsersDescription",
            HelpTextContent = "HR.Setup.ManageUsersHelp")]
        ManageAccessRights,

        [PreRequisite(Line1 = "HR.Setup.ManageEmployeesTitle",
            Line2 = "HR.Setup.ManageEmployeesDescription",
            HelpTextContent = "HR.Setup.ManageEmployeesHelp")]
        ManageYourEmployees,

        [PreRequisite(Line1 = "HR.Setup.UploadHistoricalTitle",
            Line2 = "HR.Setup.UploadHistoricalDescription",
            HelpTextContent = "HR.Setup.UploadHistoricalHelp")]
        UploadAnyHistoricalPayslips,

        [PreRequisite(Line1 = "HR.Setup.DisplayHolidayEntitlementTitle",
            Line2 = "HR.Setup.DisplayHolidayEntitlementDescription",
            HelpTextContent = "HR.Setup.DisplayHolidayEntitlementHelp")]
        DisplayHolidayEntitlement,

        /// <summary>
        /// This last member takes the value 7; adding members after it leaves the earlier values
        /// unchanged.
        /// </summary>
        [PreRequisite(Line1 = "HR.Setup.VisitPortalTitle",
            Line2 = "HR.Setup.VisitPortalDescription",
            HelpTextContent = "HR.Setup.VisitPortalHelp")]
        VisitPayslipsPortal
    }
}
