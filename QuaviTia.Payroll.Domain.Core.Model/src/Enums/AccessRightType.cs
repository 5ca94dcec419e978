/*
 * Defines the fixed set of access rights as short values, each with a user-facing label attached
 * through DescriptionAttribute, which is why System.ComponentModel is imported here. Nothing in
 * the enum reads those labels; code that needs the text has to fetch the attribute by reflection,
 * while ToString and Enum.Parse work with the member names. The values run from 100 to 238 in
 * steps of one and then jump to 242. Because the underlying type is short, every value has to fit
 * in a 16-bit signed integer, so values from 100 up leave plenty of room.
 */
using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Enums
{
    /// <summary>
    /// The enum is backed by short, and each member has an explicit number starting at 100, so
    /// stored or transmitted values do not depend on declaration order. Renumbering a member would
    /// change how existing stored rights are read. New members should take a fresh number. The
    /// Description text is the label shown to users, and it may differ from the member name. For
    /// example, SendPensionPayments is shown as "Review Pension Payments" and SageTimesheets as
    /// "Online Timesheets". The longer text for each member comes from the matching
    /// AccessRightDescription entry through inheritdoc.
    /// </summary>
    public enum AccessRightType : short
    {

        /// <inheritdoc cref="AccessRightDescription.Payroll"/>
        [Description("Payroll")]
        Payroll = 100,

        /// <inheritdoc cref="AccessRightDescription.ResetPayments"/>
        [Description("Reset Payments")]
        ResetPayments = 101,

        /// <inheritdoc cref="AccessRightDescription.TimesheetEntry"/>
        [Description("Timesheet Entry")]
        TimesheetEntry = 102,

        /// <inheritdoc cref="AccessRightDescription.EnterPayments"/>
        [Description("Enter Payments")]
        EnterPayments = 103,

        /// <inheritdoc cref="AccessRightDescription.UpdateRecords"/>
        [Description("Update Records")]
        UpdateRecords = 104,

        /// <inheritdoc cref="AccessRightDescription.NominalLink"/>
        [Description("Nominal Link")]
        NominalLink = 105,

        /// <inheritdoc cref="AccessRightDescription.Employee"/>
        [Description("Employee")]
        Employee = 106,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetails"/>
        [Description("Employee Details")]
        EmployeeDetails = 107,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsPersonal"/>
        [Description("Employee Details Personal")]
        EmployeeDetailsPersonal = 108,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsEmployment"/>
        [Description("Employee Details Employment")]
        EmployeeDetailsEmployment = 109,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsAbsence"/>
        [Description("Employee Details Absence")]
        EmployeeDetailsAbsence = 110,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsCarsFuel"/>
        [Description("Employee Details Cars/Fuel")]
        EmployeeDetailsCarsFuel = 111,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsBanking"/>
        [Description("Employee Details Banking")]
        EmployeeDetailsBanking = 112,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsAnalysis"/>
        [Description("Employee Details Analysis")]
        EmployeeDetailsAnalysis = 113,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsHistory"/>
        [Description("Employee Details History")]
        EmployeeDetailsHistory = 114,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsDocumentsStorage"/>
        [Description("Employee Details Documents Storage")]
        EmployeeDetailsDocumentStorage = 115,

        /// <inheritdoc cref="AccessRightDescription.EmployeeWizard"/>
        [Description("Employee Wizard")]
        EmployeeWizard = 116,

        /// <inheritdoc cref="AccessRightDescription.NewEmployee"/>
        [Description("New Employee")]
        NewEmployee = 117,

        /// <inheritdoc cref="AccessRightDescription.EmployeePersonnel"/>
        [Description("Employee Personnel")]
        EmployeePersonnel = 118,

        /// <inheritdoc cref="AccessRightDescription.EmployeePersonnelAppraisal"/>
        [Description("Employee Personnel Appraisal")]
        EmployeePersonnelAppraisal = 119,

        /// <inheritdoc cref="AccessRightDescription.EmployeePersonnelDisciplinary"/>
        [Description("Employee Personnel Disciplinary")]
        EmployeePersonnelDisciplinary = 120,

        /// <inheritdoc cref="AccessRightDescription.EmployeePersonnelJob"/>
        [Description("Employee Personnel Job")]
        EmployeePersonnelJob = 121,

        /// <inheritdoc cref="AccessRightDescription.EmployeeYTDValues"/>
        [Description("Employee YTD Values")]
        EmployeeYTDValues = 122,

        /// <inheritdoc cref="AccessRightDescription.EmployeeP45Information"/>
        [Description("Employee P45 Information")]
        EmployeeP45Information = 123,

        /// <inheritdoc cref="AccessRightDescription.EmployeeLeaver"/>
        [Description("Employee Leaver")]
        EmployeeLeaver = 124,

        /// <inheritdoc cref="AccessRightDescription.DeleteEmployee"/>
        [Description("Delete Employee")]
        DeleteEmployee = 125,

        /// <inheritdoc cref="AccessRightDescription.Company"/>
        [Description("Company")]
        Company = 126,

        /// <inheritdoc cref="AccessRightDescription.CompanySettings"/>
        [Description("Company Settings")]
        CompanySettings = 127,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsDetails"/>
        [Description("Company Settings Details")]
        CompanySettingsDetails = 128,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsBank"/>
        [Description("Company Settings Bank")]
        CompanySettingsBank = 129,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsCoinage"/>
        [Description("Company Settings Coinage")]
        CompanySettingsCoinage = 130,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsAbsence"/>
        [Description("Company Settings Absence")]
        CompanySettingsAbsence = 131,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsAnalysis"/>
        [Description("Company Settings Analysis")]
        CompanySettingsAnalysis = 132,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsTaxFunding"/>
        [Description("Company Settings Tax Funding")]
        CompanySettingsTaxFunding = 133,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsStatutoryFunding"/>
        [Description("Company Settings Statutory Funding")]
        CompanySettingsStatutoryFunding = 134,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsHMRCPayments"/>
        [Description("Company Settings HMRC Payments")]
        CompanySettingsHMRCPayments = 135,

        /// <inheritdoc cref="AccessRightDescription.CompanySettingsDocumentsStorage"/>
        [Description("Company Settings Documents Storage")]
        CompanySettingsDocumentStorage = 136,

        /// <inheritdoc cref="AccessRightDescription.PensionSchemes"/>
        [Description("Pension Schemes")]
        PensionSchemes = 137,

        /// <inheritdoc cref="AccessRightDescription.HolidaySchemes"/>
        [Description("Holiday Schemes")]
        HolidaySchemes = 138,

        /// <inheritdoc cref="AccessRightDescription.PayElements"/>
        [Description("Pay Elements")]
        PayElements = 139,

        /// <inheritdoc cref="AccessRightDescription.VarianceSettings"/>
        [Description("Variance Settings")]
        VarianceSettings = 140,

        /// <inheritdoc cref="AccessRightDescription.GovernmentLegislation"/>
        [Description("Government Legislation")]
        GovernmentLegislation = 141,

        /// <inheritdoc cref="AccessRightDescription.NominalSettings"/>
        [Description("Nominal Settings")]
        NominalSettings = 142,

        /// <inheritdoc cref="AccessRightDescription.SalaryReview"/>
        [Description("Salary Review")]
        SalaryReview = 143,

        /// <inheritdoc cref="AccessRightDescription.HistoricalData"/>
        [Description("Historical Data")]
        HistoricalData = 144,

        /// <inheritdoc cref="AccessRightDescription.MultiCompanyTasks"/>
        [Description("Multi Company Tasks")]
        MultiCompanyTasks = 145,

        /// <inheritdoc cref="AccessRightDescription.AuditTrailSettings"/>
        [Description("Audit Trail Settings")]
        AuditTrailSettings = 146,

        /// <inheritdoc cref="AccessRightDescription.NewCompany"/>
        [Description("New Company")]
        NewCompany = 147,

        /// <inheritdoc cref="AccessRightDescription.DeleteCompany"/>
        [Description("Delete Company")]
        DeleteCompany = 148,

        /// <inheritdoc cref="AccessRightDescription.ESubmissions"/>
        [Description("eSubmissions")]
        ESubmissions = 149,

        /// <inheritdoc cref="AccessRightDescription.ESubmissionSettings"/>
        [Description("eSubmissions Settings")]
        ESubmissionSettings = 150,

        /// <inheritdoc cref="AccessRightDescription.IRSecureMailbox"/>
        [Description("IR Secure Mailbox")]
        IRSecureMailbox = 151,

        /// <inheritdoc cref="AccessRightDescription.CollectorofTaxes"/>
        [Description("Collector of Taxes")]
        CollectorofTaxes = 152,

        /// <inheritdoc cref="AccessRightDescription.EBanking"/>
        [Description("eBanking")]
        EBanking = 153,

        /// <inheritdoc cref="AccessRightDescription.YearEnd"/>
        [Description("Year End")]
        YearEnd = 154,

        /// <inheritdoc cref="AccessRightDescription.Backup"/>
        [Description("Backup")]
        Backup = 155,

        /// <inheritdoc cref="AccessRightDescription.Restore"/>
        [Description("Restore")]
        Restore = 156,

        /// <inheritdoc cref="AccessRightDescription.ViewBackupRestoreLog"/>
        [Description("View Backup/Restore Log")]
        ViewBackupRestoreLog = 157,

        /// <inheritdoc cref="AccessRightDescription.ViewAuditTrail"/>
        [Description("View Audit Trail")]
        ViewAuditTrail = 158,

        /// <inheritdoc cref="AccessRightDescription.ViewMailboxLog"/>
        [Description("View Mailbox Log")]
        ViewMailboxLog = 159,

        /// <inheritdoc cref="AccessRightDescription.ViewRollbackLog"/>
        [Description("View Rollback Log")]
        ViewRollbackLog = 160,

        /// <inheritdoc cref="AccessRightDescription.RelocateData"/>
        [Description("Relocate Data")]
        RelocateData = 161,

        /// <inheritdoc cref="AccessRightDescription.DataImport"/>
        [Description("Data Import")]
        DataImport = 162,

        /// <inheritdoc cref="AccessRightDescription.ImportVallaZoData"/>
        [Description("Import VallaZo Data")]
        ImportVallaZoData = 163,

        /// <inheritdoc cref="AccessRightDescription.ImportSagePersonnelData"/>
        [Description("Import Sage Personnel Data")]
        ImportSagePersonnelData = 164,

        /// <inheritdoc cref="AccessRightDescription.DataExport"/>
        [Description("Data Export")]
        DataExport = 165,

        /// <inheritdoc cref="AccessRightDescription.ExportPayrollData"/>
        [Description("Export Payroll Data")]
        ExportPayrollData = 166,

        /// <inheritdoc cref="AccessRightDescription.ExportHMRCComplianceData"/>
        [Description("Export HMRC ComplianceData")]
        ExportHMRCComplianceData = 167,

        /// <inheritdoc cref="AccessRightDescription.MSIntegration"/>
        [Description("MS Integration")]
        MSIntegration = 168,

        /// <inheritdoc cref="AccessRightDescription.SendMessageToMailRecipient"/>
        [Description("Send Message To Mail Recipient")]
        SendMessageToMailRecipient = 169,

        /// <inheritdoc cref="AccessRightDescription.SendEmployeesToMSExcel"/>
        [Description("Send Employees To MS Excel")]
        SendEmployeesToMSExcel = 170,

        /// <inheritdoc cref="AccessRightDescription.SendToMSOutlook"/>
        [Description("Send To MS Outlook")]
        SendToMSOutlook = 171,

        /// <inheritdoc cref="AccessRightDescription.MSOutlookTasks"/>
        [Description("MS Outlook Tasks")]
        MSOutlookTasks = 172,

        /// <inheritdoc cref="AccessRightDescription.MSWordMailMerge"/>
        [Description("MS Word Mail Merge")]
        MSWordMailMerge = 173,

        /// <inheritdoc cref="AccessRightDescription.Options"/>
        [Description("Options")]
        Options = 174,

        /// <inheritdoc cref="AccessRightDescription.ClearP46CarFlags"/>
        [Description("Clear P46 Car Flags")]
        ClearP46CarFlags = 175,

        /// <inheritdoc cref="AccessRightDescription.AdvanceHolidayYear"/>
        [Description("Advance Holiday Year")]
        AdvanceHolidayYear = 176,

        /// <inheritdoc cref="AccessRightDescription.ClearHistoricalData"/>
        [Description("Clear Historical Data")]
        ClearHistoricalData = 177,

        /// <inheritdoc cref="AccessRightDescription.GlobalChanges"/>
        [Description("Global Changes")]
        GlobalChanges = 178,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesTaxCodes"/>
        [Description("Global Changes Tax Codes")]
        GlobalChangesTaxCodes = 179,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesNICategories"/>
        [Description("Global Changes NI Categories")]
        GlobalChangesNICategories = 180,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesPayElements"/>
        [Description("Global Changes Pay Elements")]
        GlobalChangesPayElements = 181,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesPayments"/>
        [Description("Global Changes Payments")]
        GlobalChangesPayments = 182,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesDeductions"/>
        [Description("Global Changes Deductions")]
        GlobalChangesDeductions = 183,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesLoans"/>
        [Description("Global Changes Loans")]
        GlobalChangesLoans = 184,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesAdvancePay"/>
        [Description("Global Changes AdvancePay")]
        GlobalChangesAdvancePay = 185,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesPensions"/>
        [Description("Global Changes Pensions")]
        GlobalChangesPensions = 186,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesCostCentres"/>
        [Description("Global Changes Cost Centres")]
        GlobalChangesCostCentres = 187,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesDepartments"/>
        [Description("Global Changes Departments")]
        GlobalChangesDepartments = 188,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesHolidays"/>
        [Description("Global Changes Holidays")]
        GlobalChangesHolidays = 189,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesHolidaySSPQualifyingDayPatterns"/>
        [Description("Global Changes Holiday SSP Qualifying Day Patterns")]
        GlobalChangesHolidaySSPQualifyingDayPatterns = 190,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesAnalysis"/>
        [Description("Global Changes Analysis")]
        GlobalChangesAnalysis = 191,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesPayslipComment"/>
        [Description("Global Changes Payslip Comment")]
        GlobalChangesPayslipComment = 192,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesAssignEmployeesANew"/>
        [Description("Global ChangesAssign Employees ANew")]
        GlobalChangesAssignEmployeesANew = 193,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesNettoGross"/>
        [Description("Global Changes Net to Gross")]
        GlobalChangesNettoGross = 194,

        /// <inheritdoc cref="AccessRightDescription.Rollback"/>
        [Description("Rollback")]
        Rollback = 195,

        /// <inheritdoc cref="AccessRightDescription.Recalculate"/>
        [Description("Recalculate")]
        Recalculate = 196,

        /// <inheritdoc cref="AccessRightDescription.Security"/>
        [Description("Security")]
        Security = 197,

        /// <inheritdoc cref="AccessRightDescription.UserSettings"/>
        [Description("User Settings")]
        UserSettings = 198,

        /// <inheritdoc cref="AccessRightDescription.ChangeProgramPassword"/>
        [Description("Change Program Password")]
        ChangeProgramPassword = 199,

        /// <inheritdoc cref="AccessRightDescription.Reports"/>
        [Description("Reports")]
        Reports = 200,

        /// <inheritdoc cref="AccessRightDescription.PreUpdateReports"/>
        [Description("PreUpdate Reports")]
        PreUpdateReports = 201,

        /// <inheritdoc cref="AccessRightDescription.PostUpdateReports"/>
        [Description("PostUpdate Reports")]
        PostUpdateReports = 202,

        /// <inheritdoc cref="AccessRightDescription.CustomReports"/>
        [Description("Custom Reports")]
        CustomReports = 203,

        /// <inheritdoc cref="AccessRightDescription.P32Report"/>
        [Description("P32 Report")]
        P32Report = 204,

        /// <inheritdoc cref="AccessRightDescription.P46CarReport"/>
        [Description("P46 Car Report")]
        P46CarReport = 205,

        /// <inheritdoc cref="AccessRightDescription.PreUpdateReportFavourites"/>
        [Description("Pre-Update Report Favourites")]
        PreUpdateReportFavourites = 206,

        /// <inheritdoc cref="AccessRightDescription.PostUpdateReportFavourites"/>
        [Description("Post-Update Report Favourites")]
        PostUpdateReportFavourites = 207,

        /// <inheritdoc cref="AccessRightDescription.UpgradeProgram"/>
        [Description("Upgrade Program")]
        UpgradeProgram = 208,

        /// <inheritdoc cref="AccessRightDescription.Reminders"/>
        [Description("Reminders")]
        Reminders = 209,

        /// <inheritdoc cref="AccessRightDescription.CheckData"/>
        [Description("Check Data")]
        CheckData = 210,

        /// <inheritdoc cref="AccessRightDescription.DashboardView"/>
        [Description("Dashboard View")]
        DashboardView = 211,

        /// <inheritdoc cref="AccessRightDescription.EmployeeDetailsTerms"/>
        [Description("Employee Details Terms")]
        EmployeeDetailsTerms = 212,

        /// <inheritdoc cref="AccessRightDescription.ESubmissionLog"/>
        [Description("eSubmission Log")]
        ESubmissionLog = 213,

        /// <inheritdoc cref="AccessRightDescription.CsaDeoScheduleExport"/>
        [Description("Csa Deo Schedule Export")]
        CsaDeoScheduleExport = 214,

        /// <inheritdoc cref="AccessRightDescription.ViewCsaDeoScheduleExportLog"/>
        [Description("View Csa Deo Schedule Export Log")]
        ViewCsaDeoScheduleExportLog = 215,

        /// <inheritdoc cref="AccessRightDescription.SubmitFPS"/>
        [Description("Submit FPS")]
        SubmitFPS = 216,

        /// <inheritdoc cref="AccessRightDescription.SubmitEPS"/>
        [Description("Submit EPS")]
        SubmitEPS = 217,

        /// <inheritdoc cref="AccessRightDescription.SubmitEAS"/>
        [Description("Submit EAS")]
        SubmitEAS = 218,

        /// <inheritdoc cref="AccessRightDescription.SubmitNVR"/>
        [Description("Submit NVR")]
        SubmitNVR = 219,

        /// <inheritdoc cref="AccessRightDescription.LaunchRTICentre"/>
        [Description("Launch RTI Centre")]
        LaunchRTICentre = 220,

        /// <inheritdoc cref="AccessRightDescription.StatementOfEmployment"/>
        [Description("Statement Of Employment")]
        StatementOfEmployment = 221,

        /// <inheritdoc cref="AccessRightDescription.LaunchPensionCentre"/>
        [Description("Launch Pension Centre")]
        LaunchPensionCentre = 222,

        /// <inheritdoc cref="AccessRightDescription.ImportPensionUpdates"/>
        [Description("Import Pension Updates")]
        ImportPensionUpdates = 223,

        /// <inheritdoc cref="AccessRightDescription.PensionAssessment"/>
        [Description("Pension Assessment")]
        PensionAssessment = 224,

        /// <inheritdoc cref="AccessRightDescription.SendPensionData"/>
        [Description("Send Pension Data")]
        SendPensionData = 225,

        /// <inheritdoc cref="AccessRightDescription.SendPensionPayments"/>
        [Description("Review Pension Payments")]
        SendPensionPayments = 226,

        /// <inheritdoc cref="AccessRightDescription.SendPensionCorrespondence"/>
        [Description("Send Pension Correspondence")]
        SendPensionCorrespondence = 227,

        /// <inheritdoc cref="AccessRightDescription.PensionsModuleSettings"/>
        [Description("Pensions Module Settings")]
        PensionsModuleSettings = 228,

        /// <inheritdoc cref="AccessRightDescription.SubmitEYU"/>
        [Description("Submit EYU")]
        SubmitEYU = 229,

        /// <inheritdoc cref="AccessRightDescription.PaymentsModuleSettings"/>
        [Description("Payments Module Settings")]
        PaymentsModuleSettings = 230,

        /// <inheritdoc cref="AccessRightDescription.TieredPensionsModuleSettings"/>
        [Description("Tiered Pensions Module Settings")]
        TieredPensionsModuleSettings = 231,

        /// <inheritdoc cref="AccessRightDescription.SagePayslips"/>
        [Description("Sage Payslips")]
        SagePayslips = 232,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesSagePayslips"/>
        [Description("Global Changes Sage Payslips")]
        GlobalChangesSagePayslips = 233,

        /// <inheritdoc cref="AccessRightDescription.ReviewTieredPensions"/>
        [Description("Review Tiered Pensions")]
        ReviewTieredPensions = 234,

        /// <inheritdoc cref="AccessRightDescription.SageTimesheets"/>
        [Description("Online Timesheets")]

        SageTimesheets = 235,

        /// <inheritdoc cref="AccessRightDescription.GlobalChangesSageTimesheets"/>
        [Description("Global Changes Online Timesheets")]
        GlobalChangesSageTimesheets = 236,

        /// <summary>
        /// This member has no inheritdoc link to an AccessRightDescription entry, and neither do
        /// the two after it. Generated XML documentation for these three therefore has no longer
        /// text. Only the Description label is attached to them. Its value of 237 follows straight
        /// on from GlobalChangesSageTimesheets at 236, so the run of consecutive numbers that began
        /// at 100 continues here.
        /// </summary>
        [Description("API Import")]
        ApiImport = 237,

        /// <summary>
        /// Its value of 238 is the last one in the unbroken run from 100. The next member jumps to
        /// 242, so the highest value in the enum is 242, not 238. Someone picking a new number by
        /// adding one to this member would get 239, which no member here uses, so the gap from 239
        /// to 241 has to be kept in mind.
        /// </summary>
        [Description("API Export")]
        ApiExport = 238,

        /// <summary>
        /// The name is upper case with underscores, and the label "Wage Verification" shares no
        /// wording with it. So ToString, Enum.Parse and serializers that write names will see
        /// "RUN_PAY_ONLINE_WAGE_VERIFICATION", while a Description lookup returns "Wage
        /// Verification". No member here has the value 239, 240 or 241. For example, casting
        /// (short)240 to AccessRightType still compiles and runs, but Enum.IsDefined returns false
        /// for it and ToString returns "240". The trailing comma after this last member is allowed
        /// in C# and changes nothing.
        /// </summary>
        [Description("Wage Verification")]
        RUN_PAY_ONLINE_WAGE_VERIFICATION = 242,
    }
}
