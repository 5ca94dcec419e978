/*
 * Enumerations for export document settings, user states, upload and publish status, and employee
 * filters. Several enums add alias members that share a value with an earlier member, so an alias
 * and its original compare equal. Turning such a value back into a name, as ToString or
 * serialization does, may give either name. Enums whose first value is 1 leave the default value 0
 * without a name.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain
{
    public enum HRSetupStatus
    {
        NotStarted, InProgress, Complete, Error,

        // The names the settings screen gives the registration steps.
        RegistrationStarted = InProgress, RegistrationComplete = Complete, RegistrationFailed = Error
    }

    public enum HRUserStatus
    {
        ExistsInService, AddToService, RemoveFromService, Transient,

        // The names the access rights screen gives the same states.
        NoChange = ExistsInService, AwaitingCreate = AddToService, AwaitingDelete = RemoveFromService, Deleted = Transient
    }

    public enum UserType
    {
        /// <summary>
        /// HrAdministrator below is 0 like CurrentUser and ClientAdministrator is 1 like
        /// ValidPayrollUsers, while Selection (2) has no alias.
        /// </summary>
        CurrentUser = 0,
        ValidPayrollUsers = 1,
        Selection = 2,

        // The names the access rights screen gives the signed-in user and the listed users.
        HrAdministrator = CurrentUser,
        ClientAdministrator = ValidPayrollUsers
    }
}

namespace QuaviTia.Payroll.ExportDocuments.Domain.Enums
{
    using System.ComponentModel;

    public enum UploadPayslipStatus
    {
        /// <summary>
        /// Starts at 1, so a field never assigned (0) matches neither member.
        /// </summary>
        Pending = 1,
        InProgress = 2
    }

    //                              
    // Manage Employees Enhancements
    //
    [System.Serializable]
    public enum ManageEmployeesFilterType
    {
        /// <summary>
        /// The Description texts can be read by reflection for display. All is 0, so it is also the
        /// default value of a field of this type.
        /// </summary>
        [Description("All")]                                                            All = 0,
        [Description("Employees set to receive Online Documents")]                      EmployeesWithOnlineDocuments = 1,
        [Description("Employees not set to receive Online Documents")]                  EmployeesWithoutOnlineDocuments = 2,
        [Description("Employees with an email address")]                                EmployeesWithEmailAddress = 3,
        [Description("Employees without an email address")]                             EmployeesWithoutEmailAddress = 4,
        [Description("Employees with an invalid email address")]                        EmployeesWithInvalidEmailAddress = 5,
    }

    //                  
    // Manage Documents
    //
    public enum ExportDocumentPublishStatus
    {
        [Description("Pending")]                                                        PENDING = 1,
        [Description("Published")]                                                      PUBLISHED = 2,
        /// <summary>
        /// Alias of PUBLISHED, with the same value 2 and the same description.
        /// </summary>
        [Description("Published")]                                                      Published = PUBLISHED
    }
}
