/*
 * Lists the setup steps in order from 1 to 4. Each carries PreRequisite resource keys for its
 * title line, description line and help text.
 */
using Common.UI;

namespace ImportTimesheets.UI
{
    enum DoItNowAction
    {
        [PreRequisite(Line1 = "NotRegisteredTitle",Line2 = "NotRegisteredDescription",HelpTextContent = "RegisterCompanyHelpText")]
        RegisterCompany = 1,
        [PreRequisite(Line1 = "ManageUsersTitle", Line2 = "ManageUsersDescription", HelpTextContent = "ManageUsersHelpText")]
        ManageAccessRights = 2,
        [PreRequisite(Line1 = "ManageEmployeesTitle", Line2 = "ManageEmployeesDescription", HelpTextContent = "ManageEmployeesHelpText")]
        ManageYourEmployees = 3,
        /// <summary>
        /// Its description key points back to step 1 rather than to this step.
        /// </summary>
        [PreRequisite(Line1 = "StepsOnPortalTitle", Line2 = "CompleteStep1First", HelpTextContent = "StepsOnPortalHelpText")]
        VisitTimesheetPortal = 4
    }
}
