/*
 * Names the access rights a user can be given, and every member carries a Description attribute
 * with the text shown for it. The numbers fall into blocks by area, such as employee, company,
 * global changes, reports, submissions and pensions. Some rights that belong to an area by name
 * take a later number outside their block. The export documents rights sit at the top of the
 * range, and two of them can also be reached under a second name with the same number. A right is
 * identified by its number, so two names with one number are the same right.
 */
using System;
using System.ComponentModel;

namespace QuaviTia.Payroll.ExportDocuments.Domain
{
    /// <summary>
    /// Values are stored and compared as numbers, so never renumber an existing member; add new
    /// rights with new values.
    /// </summary>
    [Serializable]
    public enum AccessRightsType
    {
        /// <summary>
        /// Value 4 stands apart from the 100 range, so don't assume the values are contiguous.
        /// </summary>
        [Description("Report Designer")]
        ReportDesigner = 4,
        /// <summary>
        /// From here on the values run one by one up to 238, with no gaps.
        /// </summary>
        [Description("Payroll")]
        Payroll = 100,
        /// <summary>
        /// The enum has no Flags attribute, and its values run on one by one rather than as powers
        /// of two, so rights cannot be combined with bitwise OR. For example, Payroll (100) OR
        /// ResetPayments (101) gives 101, which reads as ResetPayments alone. A set of rights has
        /// to be held as a collection of values.
        /// </summary>
        [Description("Reset Payments")]
        ResetPayments = 101,
        [Description("Timesheet Entry")]
        TimesheetEntry = 102,
        [Description("Enter Payments")]
        EnterPayments = 103,
        [Description("Update Records")]
        UpdateRecords = 104,
        [Description("Nominal Link")]
        NominalLink = 105,
        /// <summary>
        /// Employee is 106, and its detail, wizard, personnel, YTD, P45, leaver and delete rights
        /// follow from 107 to 125. Each is a separate value, so a check for Employee alone does not
        /// match any of them.
        /// </summary>
        [Description("Employee")]
        Employee = 106,
        [Description("Employee Details")]
        EmployeeDetails = 107,
        [Description("Employee Details Personal")]
        EmployeeDetailsPersonal = 108,
        [Description("Employee Details Employment")]
        EmployeeDetailsEmployment = 109,
        [Description("Employee Details Absence")]
        EmployeeDetailsAbsence = 110,
        [Description("Employee Details Cars/Fuel")]
        EmployeeDetailsCarsFuel = 111,
        [Description("Employee Details Banking")]
        EmployeeDetailsBanking = 112,
        [Description("Employee Details Analysis")]
        EmployeeDetailsAnalysis = 113,
        [Description("Employee Details History")]
        EmployeeDetailsHistory = 114,
        [Description("Employee Details Documents Storage")]
        EmployeeDetailsDocumentStorage = 115,
        [Description("Employee Wizard")]
        EmployeeWizard = 116,
        [Description("New Employee")]
        NewEmployee = 117,
        [Description("Employee Personnel")]
        EmployeePersonnel = 118,
        [Description("Employee Personnel Appraisal")]
        EmployeePersonnelAppraisal = 119,
        [Description("Employee Personnel Disciplinary")]
        EmployeePersonnelDisciplinary = 120,
        [Description("Employee Personnel Job")]
        EmployeePersonnelJob = 121,
        [Description("Employee YTD Values")]
        EmployeeYTDValues = 122,
        [Description("Employee P45 Information")]
        EmployeeP45Information = 123,
        [Description("Employee Leaver")]
        EmployeeLeaver = 124,
        [Description("Delete Employee")]
        DeleteEmployee = 125,
        /// <summary>
        /// Company rights run from 126 to 148. CompanySettings at 127 is followed by its settings
        /// pages from 128 to 136, and the scheme, legislation and company task rights come after
        /// them.
        /// </summary>
        [Description("Company")]
        Company = 126,
        [Description("Company Settings")]
        CompanySettings = 127,
        [Description("Company Settings Details")]
        CompanySettingsDetails = 128,
        [Description("Company Settings Bank")]
        CompanySettingsBank = 129,
        [Description("Company Settings Coinage")]
        CompanySettingsCoinage = 130,
        [Description("Company Settings Absence")]
        CompanySettingsAbsence = 131,
        [Description("Company Settings Analysis")]
        CompanySettingsAnalysis = 132,
        [Description("Company Settings Tax Funding")]
        CompanySettingsTaxFunding = 133,
        [Description("Company Settings Statutory Funding")]
        CompanySettingsStatutoryFunding = 134,
        [Description("Company Settings HMRC Payments")]
        CompanySettingsHMRCPayments = 135,
        [Description("Company Settings Documents Storage")]
        CompanySettingsDocumentStorage = 136,
        [Description("Pension Schemes")]
        PensionSchemes = 137,
        [Description("Holiday Schemes")]
        HolidaySchemes = 138,
        [Description("Pay Elements")]
        PayElements = 139,
        [Description("Variance Settings")]
        VarianceSettings = 140,
        [Description("Government Legislation")]
        GovernmentLegislation = 141,
        [Description("Nominal Settings")]
        NominalSettings = 142,
        [Description("Salary Review")]
        SalaryReview = 143,
        [Description("Historical Data")]
        HistoricalData = 144,
        [Description("Multi Company Tasks")]
        MultiCompanyTasks = 145,
        [Description("Audit Trail Settings")]
        AuditTrailSettings = 146,
        [Description("New Company")]
        NewCompany = 147,
        [Description("Delete Company")]
        DeleteCompany = 148,
        /// <summary>
        /// eSubmissions is 149 and its settings are 150. Other submission rights lie far from
        /// these: eSubmissionLog at 213, SubmitFPS to SubmitNVR at 216 to 219, and SubmitEYU at
        /// 229. A range test near 149 would miss all of them.
        /// </summary>
        [Description("eSubmissions")]
        eSubmissions = 149,
        [Description("eSubmissions Settings")]
        eSubmissionSettings = 150,
        [Description("IR Secure Mailbox")]
        IRSecureMailbox = 151,
        [Description("Collector of Taxes")]
        CollectorofTaxes = 152,
        [Description("eBanking")]
        eBanking = 153,
        [Description("Year End")]
        YearEnd = 154,
        [Description("Backup")]
        Backup = 155,
        [Description("Restore")]
        Restore = 156,
        [Description("View Backup/Restore Log")]
        ViewBackupRestoreLog = 157,
        [Description("View Audit Trail")]
        ViewAuditTrail = 158,
        [Description("View Mailbox Log")]
        ViewMailboxLog = 159,
        [Description("View Rollback Log")]
        ViewRollbackLog = 160,
        [Description("Relocate Data")]
        RelocateData = 161,
        [Description("Data Import")]
        DataImport = 162,
        [Description("Import VallaZo Data")]
        ImportVallaZoData = 163,
        [Description("Import Sage Personnel Data")]
        ImportSagePersonnelData = 164,
        [Description("Data Export")]
        DataExport = 165,
        [Description("Export Payroll Data")]
        ExportPayrollData = 166,
        [Description("Export HMRC ComplianceData")]
        ExportHMRCComplianceData = 167,
        [Description("MS Integration")]
        MSIntegration = 168,
        [Description("Send Message To Mail Recipient")]
        SendMessageToMailRecipient = 169,
        [Description("Send Employees To MS Excel")]
        SendEmployeesToMSExcel = 170,
        [Description("Send To MS Outlook")]
        SendToMSOutlook = 171,
        [Description("MS Outlook Tasks")]
        MSOutlookTasks = 172,
        [Description("MS Word Mail Merge")]
        MSWordMailMerge = 173,
        [Description("Options")]
        Options = 174,
        [Description("Clear P46 Car Flags")]
        ClearP46CarFlags = 175,
        [Description("Advance Holiday Year")]
        AdvanceHolidayYear = 176,
        [Description("Clear Historical Data")]
        ClearHistoricalData = 177,
        /// <summary>
        /// GlobalChanges at 178 heads the sub-rights from 179 to 194. Two more global changes
        /// rights, 233 and 236, lie outside this block, so a test of 178 to 194 does not cover
        /// every global changes right.
        /// </summary>
        [Description("Global Changes")]
        GlobalChanges = 178,
        [Description("Global Changes Tax Codes")]
        GlobalChangesTaxCodes = 179,
        [Description("Global Changes NI Categories")]
        GlobalChangesNICategories = 180,
        [Description("Global Changes Pay Elements")]
        GlobalChangesPayElements = 181,
        [Description("Global Changes Payments")]
        GlobalChangesPayments = 182,
        [Description("Global Changes Deductions")]
        GlobalChangesDeductions = 183,
        [Description("Global Changes Loans")]
        GlobalChangesLoans = 184,
        [Description("Global Changes AdvancePay")]
        GlobalChangesAdvancePay = 185,
        [Description("Global Changes Pensions")]
        GlobalChangesPensions = 186,
        [Description("Global Changes Cost Centres")]
        GlobalChangesCostCentres = 187,
        [Description("Global Changes Departments")]
        GlobalChangesDepartments = 188,
        [Description("Global Changes Holidays")]
        GlobalChangesHolidays = 189,
        [Description("Global Changes Holiday SSP Qualifying Day Patterns")]
        GlobalChangesHolidaySSPQualifyingDayPatterns = 190,
        [Description("Global Changes Analysis")]
        GlobalChangesAnalysis = 191,
        [Description("Global Changes Payslip Comment")]
        GlobalChangesPayslipComment = 192,
        [Description("Global Changes Assign Employees ANew")]
        GlobalChangesAssignEmployeesANew = 193,
        [Description("Global Changes Net to Gross")]
        GlobalChangesNettoGross = 194,
        [Description("Rollback")]
        Rollback = 195,
        [Description("Recalculate")]
        Recalculate = 196,
        [Description("Security")]
        Security = 197,
        [Description("User Settings")]
        UserSettings = 198,
        [Description("Change Program Password")]
        ChangeProgramPassword = 199,
        /// <summary>
        /// Report rights run from Reports at 200 to PostUpdateReportFavourites at 207. The
        /// favourites rights are separate values from the pre-update and post-update report rights
        /// they relate to.
        /// </summary>
        [Description("Reports")]
        Reports = 200,
        [Description("PreUpdate Reports")]
        PreUpdateReports = 201,
        [Description("PostUpdate Reports")]
        PostUpdateReports = 202,
        [Description("Custom Reports")]
        CustomReports = 203,
        [Description("P32 Report")]
        P32Report = 204,
        [Description("P46 Car Report")]
        P46CarReport = 205,
        [Description("Pre-Update Report Favourites")]
        PreUpdateReportFavourites = 206,
        [Description("Post-Update Report Favourites")]
        PostUpdateReportFavourites = 207,
        [Description("Upgrade Program")]
        UpgradeProgram = 208,
        [Description("Reminders")]
        Reminders = 209,
        [Description("Check Data")]
        CheckData = 210,
        [Description("Dashboard View")]
        DashboardView = 211,
        /// <summary>
        /// By name this belongs with the Employee Details rights from 107 to 115, but its value is
        /// 212. Any grouping of employee detail rights must name it explicitly rather than rely on
        /// that range.
        /// </summary>
        [Description("Employee Details Terms")]
        EmployeeDetailsTerms = 212,
        [Description("eSubmission Log")]
        eSubmissionLog = 213,
        [Description("Csa Deo Schedule Export")]
        CsaDeoScheduleExport = 214,
        [Description("View Csa Deo Schedule Export Log")]
        ViewCsaDeoScheduleExportLog = 215,
        [Description("Submit FPS")]
        SubmitFPS = 216,
        [Description("Submit EPS")]
        SubmitEPS = 217,
        [Description("Submit EAS")]
        SubmitEAS = 218,
        [Description("Submit NVR")]
        SubmitNVR = 219,
        [Description("Launch RTI Centre")]
        LaunchRTICentre = 220,
        [Description("Statement Of Employment")]
        StatementOfEmployment = 221,
        /// <summary>
        /// Pension rights are spread out: 222 to 228 here, then TieredPensionsModuleSettings at 231
        /// and ReviewTieredPensions at 234.
        /// </summary>
        [Description("Launch Pension Centre")]
        LaunchPensionCentre = 222,
        [Description("Import Pension Updates")]
        ImportPensionUpdates = 223,
        [Description("Pension Assessment")]
        PensionAssessment = 224,
        [Description("Send Pension Data")]
        SendPensionData = 225,
        /// <summary>
        /// The member name differs from its description; display text comes from Description, so
        /// keep the member name for lookups.
        /// </summary>
        [Description("Review Pension Payments")]
        SendPensionPayments = 226,
        [Description("Send Pension Correspondence")]
        SendPensionCorrespondence = 227,
        [Description("Pensions Module Settings")]
        PensionsModuleSettings = 228,
        [Description("Submit EYU")]
        SubmitEYU = 229,
        [Description("Payments Module Settings")]
        PaymentsModuleSettings = 230,
        [Description("Tiered Pensions Module Settings")]
        TieredPensionsModuleSettings = 231,
        /// <summary>
        /// The description reads "Online" while the member name keeps the older wording; code
        /// matches on the name or the number.
        /// </summary>
        [Description("Online Payslips")]
        SagePayslips = 232,
        [Description("Global Changes Online Payslips")]
        GlobalChangesSagePayslips = 233,
        [Description("Review Tiered Pensions")]
        ReviewTieredPensions = 234,
        /// <summary>
        /// The description and the member name differ here in the same way as for the payslips
        /// rights.
        /// </summary>
        [Description("Online Timesheets")]
        SageTimesheets = 235,
        [Description("Global Changes Online Timesheets")]
        GlobalChangesSageTimesheets = 236,
        /// <summary>
        /// The highest value is 238; a new right should take the next free number.
        /// </summary>
        [Description("API Import")]
        APIImport = 237,
        /// <summary>
        /// The API rights are 237 and 238. The export documents rights follow them at 239 to 241.
        /// </summary>
        [Description("API Export")]
        APIExport = 238,
        /// <summary>
        /// The export documents rights: setting other users' access rights, and managing the
        /// employees' online and HR online documents (which the access rights screen asks for as
        /// granting access to self-serve users and to the HR administrator module).
        /// </summary>
        [Description("Access Rights")]
        AccessRights = 239,
        /// <summary>
        /// These two member names start in lower case. Enum.Parse and Enum.TryParse compare names
        /// case-sensitively unless asked to ignore case, so "ManageEmployeeOnlineDocuments" parses
        /// only with the ignore-case overload.
        /// </summary>
        [Description("Manage Employee Online Documents")]
        manageEmployeeOnlineDocuments = 240,
        [Description("Manage Employee HR Online Documents")]
        manageEmployeeHROnlineDocuments = 241,
        /// <summary>
        /// This is an alias whose value is that of manageEmployeeOnlineDocuments, 240. For example,
        /// (AccessRightsType)240 equals both names under ==. When a value has two names, ToString
        /// and Enum.GetName may return either one, so code should not depend on the name text for
        /// 240. The repeated description gives the same display text whichever name is found.
        /// </summary>
        [Description("Manage Employee Online Documents")]
        GrantAccessToSelfServeUsers = manageEmployeeOnlineDocuments,
        /// <summary>
        /// This alias takes its value from manageEmployeeHROnlineDocuments, 241, and so follows
        /// that member if its number ever changes. The same uncertainty about which name ToString
        /// returns applies to this value as to 240.
        /// </summary>
        [Description("Manage Employee HR Online Documents")]
        AccessToHrAdministratorModule = manageEmployeeHROnlineDocuments
    }
}
