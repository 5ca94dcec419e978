/*
 * Defines two lists of setup steps, one for the standard online documents flow and one for the
 * Cake flow, with each list numbered 1 to 7. On each member, PreRequisiteAttribute carries the
 * resource keys for its title (Line1), description (Line2) and help text.
 */
using Common.UI;


namespace ED.UI
{
    /// <summary>
    /// This enum has no access modifier, so it is internal and visible only inside this assembly,
    /// while DoItNowActionCake is public.
    /// </summary>
    enum DoItNowAction
    {
        [PreRequisiteAttribute(Line1 = "NotRegisteredTitle", Line2 = "NotRegisteredDescription", HelpTextContent = "RegisterCompanyHelpText")]
        RegisterCompany = 1,
        [PreRequisiteAttribute(Line1 = "NotRegisteredODTitle", Line2 = "NotRegisteredODDescription", HelpTextContent = "RegisterODCompanyHelpText")]
        RegisterForOnlineDocs = 2,
        [PreRequisiteAttribute(Line1 = "ManageUsersTitle", Line2 = "ManageUsersDescription", HelpTextContent = "ManageUsersHelpText")]
        ManageAccessRights = 3,
        [PreRequisiteAttribute(Line1 = "ManageEmployeesTitle", Line2 = "ManageEmployeesDescription", HelpTextContent = "ManageEmployeesHelpText")]
        ManageYourEmployees = 4,
        /// <summary>
        /// UploadAnyHistoricalPayslips and VisitPayslipsPortal use the same Line2 key,
        /// CompleteStep1First.
        /// </summary>
        [PreRequisiteAttribute(Line1 = "UploadHistoricalTitle", Line2 = "CompleteStep1First", HelpTextContent = "UploadHistoricalHelpText")]
        UploadAnyHistoricalPayslips = 5,
        [PreRequisiteAttribute(Line1 = "DisplayHolidayEntitlementTitle", Line2 = "DisplayHolidayEntitlementDescription", HelpTextContent = "DisplayHolidayEntitlementHelpText")]
        DisplayHolidayEntitlement = 6,
        [PreRequisiteAttribute(Line1 = "StepsOnPortalTitle", Line2 = "CompleteStep1First", HelpTextContent = "StepsOnPortalHelpText")]
        VisitPayslipsPortal = 7,
    }

    public enum DoItNowActionCake
    {
        /// <summary>
        /// Members with the same name do not always have the same value. RegisterCompany is 2 here
        /// but 1 in DoItNowAction, so casting DoItNowActionCake.RegisterCompany to DoItNowAction
        /// gives RegisterForOnlineDocs.
        /// </summary>
        [PreRequisiteAttribute(Line1 = "Cake.Setup.LoginTitle", Line2 = "Cake.Setup.LoginDescription", HelpTextContent = "Cake.Setup.LoginHelp")]
        Login = 1,
        [PreRequisiteAttribute(Line1 = "Cake.Setup.RegisterTitle", Line2 = "Cake.Setup.RegisterDescription", HelpTextContent = "Cake.Setup.RegisterHelp")]
        RegisterCompany = 2,
        [PreRequisiteAttribute(Line1 = "Cake.Setup.ManageUsersTitle", Line2 = "Cake.Setup.ManageUsersDescription", HelpTextContent = "Cake.Setup.ManageUsersHelp")]
        ManageAccessRights = 3,
        /// <summary>
        /// Line2 here is the unprefixed ManageEmployeesDescription key, the same key that
        /// DoItNowAction.ManageYourEmployees uses.
        /// </summary>
        [PreRequisiteAttribute(Line1 = "Cake.Setup.ManageEmployeesTitle", Line2 = "ManageEmployeesDescription", HelpTextContent = "Cake.Setup.ManageEmployeesHelp")]
        ManageYourEmployees = 4,
        [PreRequisiteAttribute(Line1 = "Cake.Setup.UploadHistoricalTitle", Line2 = "Cake.Setup.UploadHistoricalDescription", HelpTextContent = "Cake.Setup.UploadHistoricalHelp")]
        UploadAnyHistoricalPayslips = 5,
        [PreRequisiteAttribute(Line1 = "Cake.Setup.DisplayHolidayEntitlementTitle", Line2 = "Cake.Setup.DisplayHolidayEntitlementDescription", HelpTextContent = "Cake.Setup.DisplayHolidayEntitlementHelp")]
        DisplayHolidayEntitlement = 6,
        [PreRequisiteAttribute(Line1 = "Cake.Setup.VisitPortalTitle", Line2 = "Cake.Setup.VisitPortalDescription", HelpTextContent = "Cake.Setup.VisitPortalHelp")]
        VisitPayslipsPortal = 7,
    }
    
}
