/*
 * Turns rows of the access rights export view into projections that carry the user name, the
 * security clearance and one value for each program feature. These features cover employees,
 * company settings, submissions, pensions, reports and tools. ToProjection returns an expression
 * tree, so the caller can compile it into a delegate or pass it to a query provider that turns the
 * assignments into a select. The state given to ToProjection is captured once and handed to every
 * projection built from that expression. FromProjection always throws, so this mapping only reads.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Ties the view entity type to its projection type through the base mapping's two type
    /// arguments. Both types must expose every member named in ToProjection, with assignable types,
    /// or the lambda will not compile. Member names are the same on both sides, including
    /// MSOutllokTasks and ImportVallaZoData. Renaming a member on one type therefore means renaming
    /// it on the other type and in the initializer below.
    /// </summary>
    public class ViewAccessRightsExportProjectionMapping : BaseProjectionMapping<ViewAccessRightsExportEntity, ViewAccessRightsExportProjection>
    {
        /// <summary>
        /// A new expression is built on each call and captures the state passed in. Two calls with
        /// different states give two expressions whose projections hold different state. Nothing
        /// runs against any entity here; the body executes only when the expression is compiled and
        /// invoked, or when a provider evaluates it.
        /// </summary>
        public override Expression<Func<ViewAccessRightsExportEntity, ViewAccessRightsExportProjection>> ToProjection(IState state)
        {

            // The projection's constructor receives the state first, then the initializer assigns
            // UID and the remaining members one by one, in the order written, each from the entity
            // member of the same name. No value is transformed, checked or combined, so the
            // projection holds the raw entity values. A member left out of this list keeps
            // whatever the projection's constructor gives it. When a provider translates this
            // lambda, every listed member becomes part of the query, so adding or removing a line
            // can change what is read from the view as well as what the projection exposes.
            return domainEntity =>
            new ViewAccessRightsExportProjection(state)
            {
                UID = domainEntity.UID,
                UserName = domainEntity.UserName,
                SecurityClearance = domainEntity.SecurityClearance,
                IncludeLowerLevels = domainEntity.IncludeLowerLevels,
                SuppressEmployeeMessages = domainEntity.SuppressEmployeeMessages,
                SuppressProcessMessages = domainEntity.SuppressProcessMessages,
                SuppressOtherMessages = domainEntity.SuppressOtherMessages,
                AccessWeekly = domainEntity.AccessWeekly,
                AccessFortnightly = domainEntity.AccessFortnightly,
                AccessFourWeekly = domainEntity.AccessFourWeekly,
                AccessMonthly = domainEntity.AccessMonthly,
                SuppressAutoEnrolMessages = domainEntity.SuppressAutoEnrolMessages,
                Payroll = domainEntity.Payroll,
                ResetPayments = domainEntity.ResetPayments,
                TimeSheetEntry = domainEntity.TimeSheetEntry,
                EnterPayments = domainEntity.EnterPayments,
                UpdateRecords = domainEntity.UpdateRecords,
                NominalLink = domainEntity.NominalLink,
                Employee = domainEntity.Employee,
                EmployeeDetails = domainEntity.EmployeeDetails,
                EmployeeDetailsPersonal = domainEntity.EmployeeDetailsPersonal,
                EmployeeDetailsEmployment = domainEntity.EmployeeDetailsEmployment,
                EmployeeDetailsAbsence = domainEntity.EmployeeDetailsAbsence,
                EmployeeDetailsCarsFuel = domainEntity.EmployeeDetailsCarsFuel,
                EmployeeDetailsBanking = domainEntity.EmployeeDetailsBanking,
                EmployeeDetailsAnalysis = domainEntity.EmployeeDetailsAnalysis,
                EmployeeDetailsHistory = domainEntity.EmployeeDetailsHistory,
                EmployeeDetailsDocumentStorage = domainEntity.EmployeeDetailsDocumentStorage,
                EmployeeWizard = domainEntity.EmployeeWizard,
                NewEmployee = domainEntity.NewEmployee,
                EmployeePersonnel = domainEntity.EmployeePersonnel,
                EmployeePersonnelAppraisal = domainEntity.EmployeePersonnelAppraisal,
                EmployeePersonnelDisciplinary = domainEntity.EmployeePersonnelDisciplinary,
                EmployeePersonnelJob = domainEntity.EmployeePersonnelJob,
                EmployeeYTDValues = domainEntity.EmployeeYTDValues,
                EmployeeP45Information = domainEntity.EmployeeP45Information,
                EmployeeLeaver = domainEntity.EmployeeLeaver,
                DeleteEmployee = domainEntity.DeleteEmployee,
                Company = domainEntity.Company,
                CompanySettings = domainEntity.CompanySettings,
                CompanySettingsDetails = domainEntity.CompanySettingsDetails,
                CompanySettingsBank = domainEntity.CompanySettingsBank,
                CompanySettingsCoinage = domainEntity.CompanySettingsCoinage,
                CompanySettingsAbsence = domainEntity.CompanySettingsAbsence,
                CompanySettingsAnalysis = domainEntity.CompanySettingsAnalysis,
                CompanySettingsTaxFunding = domainEntity.CompanySettingsTaxFunding,
                CompanySettingsStatutoryFunding = domainEntity.CompanySettingsStatutoryFunding,
                CompanySettingsHMRCPayments = domainEntity.CompanySettingsHMRCPayments,
                CompanySettingsDocumentStorage = domainEntity.CompanySettingsDocumentStorage,
                PensionSchemes = domainEntity.PensionSchemes,
                CompanyHolidays = domainEntity.CompanyHolidays,
                PayElements = domainEntity.PayElements,
                VarianceSettings = domainEntity.VarianceSettings,
                GovernmentLegislation = domainEntity.GovernmentLegislation,
                NominalSettings = domainEntity.NominalSettings,
                SalaryReview = domainEntity.SalaryReview,
                HistoricalData = domainEntity.HistoricalData,
                MultiCompanyTasks = domainEntity.MultiCompanyTasks,
                AuditTrailSettings = domainEntity.AuditTrailSettings,
                NewCompany = domainEntity.NewCompany,
                DeleteCompany = domainEntity.DeleteCompany,
                ESubmissions = domainEntity.ESubmissions,
                ESubmissionSettings = domainEntity.ESubmissionSettings,
                IRSecureMailbox = domainEntity.IRSecureMailbox,
                CollectorOfTaxes = domainEntity.CollectorOfTaxes,
                EBanking = domainEntity.EBanking,
                YearEnd = domainEntity.YearEnd,
                Backup = domainEntity.Backup,
                Restore = domainEntity.Restore,
                ViewBackupRestoreLog = domainEntity.ViewBackupRestoreLog,
                ViewAuditTrail = domainEntity.ViewAuditTrail,
                ViewMailboxLog = domainEntity.ViewMailboxLog,
                ViewRollbackLog = domainEntity.ViewRollbackLog,
                RelocateData = domainEntity.RelocateData,
                DataImport = domainEntity.DataImport,
                ImportVallaZoData = domainEntity.ImportVallaZoData,
                ImportSagePersonnelData = domainEntity.ImportSagePersonnelData,
                DataExport = domainEntity.DataExport,
                ExportPayrollData = domainEntity.ExportPayrollData,
                ExportHMRCComplianceData = domainEntity.ExportHMRCComplianceData,
                MSIntegration = domainEntity.MSIntegration,
                SendMessageToMailRecipient = domainEntity.SendMessageToMailRecipient,
                SendEmployeesToMSExcel = domainEntity.SendEmployeesToMSExcel,
                SendToMSOutlook = domainEntity.SendToMSOutlook,
                MSOutllokTasks = domainEntity.MSOutllokTasks,
                MSWordMailMerge = domainEntity.MSWordMailMerge,
                Options = domainEntity.Options,
                ClearP46CarFlags = domainEntity.ClearP46CarFlags,
                AdvanceHolidayYear = domainEntity.AdvanceHolidayYear,
                ClearHistoricalData = domainEntity.ClearHistoricalData,
                GlobalChanges = domainEntity.GlobalChanges,
                GlobalChangesTaxCodes = domainEntity.GlobalChangesTaxCodes,
                GlobalChangesNICategories = domainEntity.GlobalChangesNICategories,
                GlobalChangesPayElements = domainEntity.GlobalChangesPayElements,
                GlobalChangesPayments = domainEntity.GlobalChangesPayments,
                GlobalChangesDeductions = domainEntity.GlobalChangesDeductions,
                GlobalChangesLoans = domainEntity.GlobalChangesLoans,
                GlobalChangesAdvancePay = domainEntity.GlobalChangesAdvancePay,
                GlobalChangesPensions = domainEntity.GlobalChangesPensions,
                GlobalChangesCostCentres = domainEntity.GlobalChangesCostCentres,
                GlobalChangesDepartments = domainEntity.GlobalChangesDepartments,
                GlobalChangesHolidays = domainEntity.GlobalChangesHolidays,
                GlobalChangesHolidaySSPQualifyingDayPatterns = domainEntity.GlobalChangesHolidaySSPQualifyingDayPatterns,
                GlobalChangesAnalysis = domainEntity.GlobalChangesAnalysis,
                GlobalChangesPayslip = domainEntity.GlobalChangesPayslip,
                GlobalChangesAssignEmployeeANew = domainEntity.GlobalChangesAssignEmployeeANew,
                GlobalChangesNettoGross = domainEntity.GlobalChangesNettoGross,
                Rollback = domainEntity.Rollback,
                Recalculate = domainEntity.Recalculate,
                Security = domainEntity.Security,
                UserSettings = domainEntity.UserSettings,
                ChangeProgramPassword = domainEntity.ChangeProgramPassword,
                Reports = domainEntity.Reports,
                PreUpdateReports = domainEntity.PreUpdateReports,
                PostUpdateReports = domainEntity.PostUpdateReports,
                CustomReports = domainEntity.CustomReports,
                P32Report = domainEntity.P32Report,
                P46CarReport = domainEntity.P46CarReport,
                PreUpdateReportFavourites = domainEntity.PreUpdateReportFavourites,
                PostUpdateReportFavourites = domainEntity.PostUpdateReportFavourites,
                UpgradeProgram = domainEntity.UpgradeProgram,
                Reminders = domainEntity.Reminders,
                CheckData = domainEntity.CheckData,
                DashBoardView = domainEntity.DashBoardView,
                EmployeeDetailsTerms = domainEntity.EmployeeDetailsTerms,
                ESubmissionLog = domainEntity.ESubmissionLog,
                CsaDeoScheduleExport = domainEntity.CsaDeoScheduleExport,
                ViewCsaDeoScheduleExportLog = domainEntity.ViewCsaDeoScheduleExportLog,
                SubmitFPS = domainEntity.SubmitFPS,
                SubmitEPS = domainEntity.SubmitEPS,
                SubmitEAS = domainEntity.SubmitEAS,
                SubmitNVR = domainEntity.SubmitNVR,
                LaunchRTICentre = domainEntity.LaunchRTICentre,
                StatementOfEmployment = domainEntity.StatementOfEmployment,
                LaunchPensionCentre = domainEntity.LaunchPensionCentre,
                ImportPensionData = domainEntity.ImportPensionData,
                PensionAssessment = domainEntity.PensionAssessment,
                SendPensionData = domainEntity.SendPensionData,
                SendPensionPayments = domainEntity.SendPensionPayments,
                SendPensionCorrespondence = domainEntity.SendPensionCorrespondence,
                PensionsModuleSettings = domainEntity.PensionsModuleSettings,
                SubmitEYU = domainEntity.SubmitEYU,
                TieredPensionsModuleSettings = domainEntity.TieredPensionsModuleSettings,
                SagePayslips = domainEntity.SagePayslips,
                GlobalChangesSagePayslips = domainEntity.GlobalChangesSagePayslips,
                ReviewTieredPensions = domainEntity.ReviewTieredPensions,
                SageTimesheets = domainEntity.SageTimesheets,
                GlobalChangesSageTimesheets = domainEntity.GlobalChangesSageTimesheets
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewAccessRightsExportProjection projectedEntity, ref ViewAccessRightsExportEntity domainEntity)
        {
            // The exception has no custom message, so a caller sees only the framework's default
            // text and the exception type. It is raised on entry, before either argument is read.
            // Even a null projection or entity therefore yields NotSupportedException rather than
            // a null reference error, and the entity passed by reference is never reassigned. Any
            // code that calls FromProjection on this mapping gets this exception instead of an
            // updated entity.
            throw new NotSupportedException();
        }
    }
}
