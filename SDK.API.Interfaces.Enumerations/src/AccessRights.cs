/*
 * Names the access rights, each with a fixed integer code and a DescriptionAttribute that holds
 * display text. The codes run from 100 to 255 with no gaps, grouped by start and end comments that
 * follow the menus, and the two closing members reuse the PensionAssessment code. Every member
 * sets its value explicitly, so moving a member changes no code, but editing a number changes what
 * a cast to or from int gives. The type has no Flags attribute and the codes are consecutive
 * rather than powers of two, so OR-ing two rights lands on a third: ResetPayments (101) |
 * TimesheetEntry (102) gives 103, EnterPayments.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of SDK.CrossCutting.AccessRights: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
	public enum AccessRights
	{
		// Payroll menu items start
		[Description("Payroll")]
		Payroll = 100,

		/// <summary>
		/// The Payroll, Employee and Company groups each open with a member named for the menu
		/// itself (Payroll 100, Employee 106, Company 126), and the group's items take the codes
		/// that follow it.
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
		// Payroll menu items end

		// Employee menu items start
		[Description("Employee")]
		Employee = 106,

		/// <summary>
		/// EmployeeDetails (107) is followed by its sub-rights at 108 to 115, which share its
		/// prefix in both name and Description. EmployeeDetailsTerms has the same prefix but code
		/// 212, so a numeric range test such as 107 to 115 does not cover every Employee Details
		/// right.
		/// </summary>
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
        // Employee menu items end

        // Company menu items start
        [Description("Company")]
        Company = 126,

        /// <summary>
        /// CompanySettings (127) heads the settings rights 128 to 136 in the same way as
        /// EmployeeDetails. The entries from PensionSchemes (137) onward have no CompanySettings
        /// prefix, though they sit in the Company group.
        /// </summary>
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
        // Company menu items end

        // Transmission menu items start
        [Description("eSubmissions")]
        eSubmissions = 149,

        /// <summary>
        /// Members such as eSubmissions and eBanking start with a lower-case letter. The identifier
        /// as written, not the Description, is what ToString returns and Enum.Parse expects. Here
        /// the name is singular, eSubmissionSettings, while the Description says eSubmissions
        /// Settings.
        /// </summary>
        [Description("eSubmissions Settings")]
        eSubmissionSettings = 150,

        [Description("IR Secure Mailbox")]
        IRSecureMailbox = 151,

        [Description("Collector of Taxes")]
        CollectorofTaxes = 152,

        [Description("eBanking")]
        eBanking = 153,
        // Transmission menu items end

        // Tasks menu items start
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

        /// <summary>
        /// The member name and its Description use different wording; code refers to the member
        /// name.
        /// </summary>
        [Description("Import Contoso Payroll Data")]
        ImportVallaZoData = 163,

        /// <summary>
        /// As with ImportVallaZoData, the member name and the Description differ here, so a search
        /// by display text must use the Description string and not a form of the name.
        /// </summary>
        [Description("Import Contoso Personnel Data")]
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
        // Tasks menu items end

        // Global Changes menu items start
        [Description("Clear Historical Data")]
        ClearHistoricalData = 177,

        /// <summary>
        /// ClearHistoricalData (177) sits under the Global Changes start comment but comes before
        /// the GlobalChanges member itself (178). Unlike Payroll, Employee and Company, this group
        /// does not open with its own menu member.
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

        [Description("Global ChangesAssign Employees ANew")]
        GlobalChangesAssignEmployeesANew = 193,

        [Description("Global Changes Net to Gross")]
        GlobalChangesNettoGross = 194,
        // Global Changes menu items end

        // Utils menu items start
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
        // Utils menu items end

        [Description("Reports")]
        Reports = 200,

        /// <summary>
        /// Reports (200) and every member after it have no group comments, and the sequence simply
        /// continues. Rights such as EmployeeDetailsTerms (212) sit here, after the grouped codes,
        /// rather than beside related ones.
        /// </summary>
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

        [Description("Employee Details Terms")]
        EmployeeDetailsTerms = 212,

        [Description("eSubmission Log")]
        eSubmissionLog = 213,

        [Description("Csa Deo Schedule Export")]
        CsaDeoScheduleExport = 214,

        [Description("View Csa Deo Schedule Export Log")]
        ViewCsaDeoScheduleExportLog = 215,

        /// <summary>
        /// SubmitFPS to SubmitNVR (216 to 219) are consecutive, but SubmitEYU takes 229 after the
        /// pension rights, so the Submit rights do not form one range.
        /// </summary>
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

        [Description("Launch Pension Centre")]
        LaunchPensionCentre = 222,

        [Description("Import Pension Updates")]
        ImportPensionUpdates = 223,

        [Description("Pension Assessment")]
        PensionAssessment = 224,

        [Description("Send Pension Data")]
        SendPensionData = 225,

        /// <summary>
        /// The name says Send but the Description says Review; both describe the same value, 226.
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
        /// SagePayslips=232 is written without spaces, which makes no difference. Its Description
        /// reads Contoso Payslips, so the name and the display text differ, as they do for the
        /// import rights.
        /// </summary>
        [Description("Contoso Payslips")]
        SagePayslips=232,

        [Description("Global Changes Contoso Payslips")]
        GlobalChangesSagePayslips = 233,

        [Description("Review Tiered Pensions")]
        ReviewTieredPensions = 234,

        /// <summary>
        /// SageTimesheets and the member after it display as Online Timesheets, while their names
        /// keep the other wording.
        /// </summary>
        [Description("Online Timesheets")]
        SageTimesheets = 235,

        [Description("Global Changes Online Timesheets")]
        GlobalChangesSageTimesheets = 236,
		/// <summary>
		/// From EmployeeEnrolmentExclusions (237) to the end there are no blank lines between
		/// members. The layout has no effect on the values.
		/// </summary>
		[Description("Employee Enrolment Exclusions")]
		EmployeeEnrolmentExclusions = 237,
		[Description("Opt Out Employee")]
		OptOutEmployee = 238,
		[Description("Opt Out Employee Extended")]
		OptOutEmployeeExtended = 239,
		[Description("Worker Opted In To Pension Scheme Add")]
		WorkerOptedInToPensionSchemeAdd = 240,
		[Description("Worker Opted In To Pension Scheme Modify")]
		WorkerOptedInToPensionSchemeModify = 241,
		[Description("Employee Permission")]
		EmployeePermission = 242,
		[Description("Ess Manage Employees")]
		EssManageEmployees = 243,
		[Description("Export Documents View")]
		ExportDocumentsView = 244,
		[Description("Full Ess")]
		FullEss = 245,
		[Description("Grant Access Rights")]
		GrantAccessRights = 246,
		[Description("Manage Employees")]
		ManageEmployees = 247,
		[Description("Manage New Employee Start Event Forms")]
		ManageNewEmployeeStartEventForms = 248,
		[Description("Pay Slips Delete")]
		PaySlipsDelete = 249,
		[Description("Pay Slips Edited")]
		PaySlipsEdited = 250,
		[Description("Pay Slips Grant Access")]
		PaySlipsGrantAccess = 251,
		[Description("Pay Slips Set Preferences")]
		PaySlipsSetPreferences = 252,
		[Description("Pay Slips Viewed")]
		PaySlipsViewed = 253,
		/// <summary>
		/// The underscores in Timesheets_Administrator and Timesheets_Employee are part of the
		/// names, so ToString returns them with the underscore, while the Description has a space.
		/// </summary>
		[Description("Timesheets Administrator")]
		Timesheets_Administrator = 254,
		/// <summary>
		/// Timesheets_Employee holds 255, the highest code. Because 100 to 255 are all taken, a new
		/// right with its own value needs 256 or more.
		/// </summary>
		[Description("Timesheets Employee")]
		Timesheets_Employee = 255,
		/// <summary>
		/// cAssessmentsView is an alias: it takes the value of PensionAssessment, 224, and the same
		/// Description. Enum.IsDefined and a cast from 224 treat all three as one value, and
		/// ToString on 224 may return any of the three names, in no order the runtime promises.
		/// Three members now share the Description Pension Assessment, so mapping that text back to
		/// a member is ambiguous.
		/// </summary>
		[Description("Pension Assessment")]
		cAssessmentsView = PensionAssessment,
		/// <summary>
		/// cAssessmentsPerform also equals 224, so cAssessmentsView == cAssessmentsPerform is true
		/// and no code can tell these two rights apart at run time. A switch that lists both as
		/// case labels fails to compile, because the case values repeat.
		/// </summary>
		[Description("Pension Assessment")]
		cAssessmentsPerform = PensionAssessment
    }
}
