/*
 * Holds one record made of a UserName string and 146 nullable ints, on top of a base projected
 * entity that is built around an IState and typed by ViewSelectedAccessRightsIdentifier.
 * EntityType ties the record to ViewSelectedAccessRightsEntity. Clone makes a new instance over
 * the same State and copies each property across. GetHashCode seeds a running value at 37 and
 * folds the same properties into it through the inherited Hash method. The declarations, the Clone
 * initializer and the Hash sequence list the same 147 members in one order, and they stay in step
 * only if all three are edited together.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// The base class receives ViewSelectedAccessRightsIdentifier as its type argument and supplies
    /// State and Hash. This class adds only data members and three overrides, and none of its own
    /// code reads or sets an identifier.
    /// </summary>
    public class ViewSelectedAccessRightsProjection : BaseProjectedDomainEntity<ViewSelectedAccessRightsIdentifier>
    {
        /// <summary>
        /// Hands the state to the base and sets nothing else. A new instance therefore starts with
        /// UserName and every int? property at null until a caller, or the object initializer in
        /// Clone, assigns them.
        /// </summary>
        public ViewSelectedAccessRightsProjection(IState state) : base(state) { }

        /// <summary>
        /// Returns the same Type object for every instance, because it is a fixed typeof
        /// expression. An instance with all properties null reports the same type as a fully
        /// populated one.
        /// </summary>
        public override System.Type EntityType { get { return typeof(ViewSelectedAccessRightsEntity); } }

        /// <summary>
        /// Returns a shallow copy typed as object, so callers cast the result back to
        /// ViewSelectedAccessRightsProjection. The constructor call names this class directly, so
        /// Clone run on a derived instance that does not override it yields a plain
        /// ViewSelectedAccessRightsProjection, and members the derived class adds are not carried
        /// over. The object initializer runs after the constructor, so the base receives State
        /// before any property is assigned.
        /// </summary>
        public override object Clone()
        {
            // The copy is given the same State value this instance exposes, not a copy of it,
            // while the properties are copied. For example, with Payroll = 5 on the original the
            // copy also gets 5, and setting the copy's Payroll to 6 later leaves the original at 5
            // because int? is a value type. A null is copied as null. UserName copies the string
            // reference, and since strings cannot change in place, reassigning it on one object
            // leaves the other's value unchanged.
            return new ViewSelectedAccessRightsProjection(State)
            {
                UserName = this.UserName,
                SecurityClearance = this.SecurityClearance,
                IncludeLowerLevels = this.IncludeLowerLevels,
                SuppressEmployeeMessages = this.SuppressEmployeeMessages,
                SuppressProcessMessages = this.SuppressProcessMessages,
                SuppressOtherMessages = this.SuppressOtherMessages,
                AccessWeekly = this.AccessWeekly,
                AccessFortnightly = this.AccessFortnightly,
                AccessFourWeekly = this.AccessFourWeekly,
                AccessMonthly = this.AccessMonthly,
                SuppressAutoEnrolMessages = this.SuppressAutoEnrolMessages,
                Payroll = this.Payroll,
                ResetPayments = this.ResetPayments,
                TimeSheetEntry = this.TimeSheetEntry,
                EnterPayments = this.EnterPayments,
                UpdateRecords = this.UpdateRecords,
                NominalLink = this.NominalLink,
                Employee = this.Employee,
                EmployeeDetails = this.EmployeeDetails,
                EmployeeDetailsPersonal = this.EmployeeDetailsPersonal,
                EmployeeDetailsEmployment = this.EmployeeDetailsEmployment,
                EmployeeDetailsAbsence = this.EmployeeDetailsAbsence,
                EmployeeDetailsCarsFuel = this.EmployeeDetailsCarsFuel,
                EmployeeDetailsBanking = this.EmployeeDetailsBanking,
                EmployeeDetailsAnalysis = this.EmployeeDetailsAnalysis,
                EmployeeDetailsHistory = this.EmployeeDetailsHistory,
                EmployeeDetailsDocumentStorage = this.EmployeeDetailsDocumentStorage,
                EmployeeWizard = this.EmployeeWizard,
                NewEmployee = this.NewEmployee,
                EmployeePersonnel = this.EmployeePersonnel,
                EmployeePersonnelAppraisal = this.EmployeePersonnelAppraisal,
                EmployeePersonnelDisciplinary = this.EmployeePersonnelDisciplinary,
                EmployeePersonnelJob = this.EmployeePersonnelJob,
                EmployeeYTDValues = this.EmployeeYTDValues,
                EmployeeP45Information = this.EmployeeP45Information,
                EmployeeLeaver = this.EmployeeLeaver,
                DeleteEmployee = this.DeleteEmployee,
                Company = this.Company,
                CompanySettings = this.CompanySettings,
                CompanySettingsDetails = this.CompanySettingsDetails,
                CompanySettingsBank = this.CompanySettingsBank,
                CompanySettingsCoinage = this.CompanySettingsCoinage,
                CompanySettingsAbsence = this.CompanySettingsAbsence,
                CompanySettingsAnalysis = this.CompanySettingsAnalysis,
                CompanySettingsTaxFunding = this.CompanySettingsTaxFunding,
                CompanySettingsStatutoryFunding = this.CompanySettingsStatutoryFunding,
                CompanySettingsHMRCPayments = this.CompanySettingsHMRCPayments,
                CompanySettingsDocumentStorage = this.CompanySettingsDocumentStorage,
                PensionSchemes = this.PensionSchemes,
                CompanyHolidays = this.CompanyHolidays,
                PayElements = this.PayElements,
                VarianceSettings = this.VarianceSettings,
                GovernmentLegislation = this.GovernmentLegislation,
                NominalSettings = this.NominalSettings,
                SalaryReview = this.SalaryReview,
                HistoricalData = this.HistoricalData,
                MultiCompanyTasks = this.MultiCompanyTasks,
                AuditTrailSettings = this.AuditTrailSettings,
                NewCompany = this.NewCompany,
                DeleteCompany = this.DeleteCompany,
                ESubmissions = this.ESubmissions,
                ESubmissionSettings = this.ESubmissionSettings,
                IRSecureMailbox = this.IRSecureMailbox,
                CollectorOfTaxes = this.CollectorOfTaxes,
                EBanking = this.EBanking,
                YearEnd = this.YearEnd,
                Backup = this.Backup,
                Restore = this.Restore,
                ViewBackupRestoreLog = this.ViewBackupRestoreLog,
                ViewAuditTrail = this.ViewAuditTrail,
                ViewMailboxLog = this.ViewMailboxLog,
                ViewRollbackLog = this.ViewRollbackLog,
                RelocateData = this.RelocateData,
                DataImport = this.DataImport,
                ImportVallaZoData = this.ImportVallaZoData,
                ImportSagePersonnelData = this.ImportSagePersonnelData,
                DataExport = this.DataExport,
                ExportPayrollData = this.ExportPayrollData,
                ExportHMRCComplianceData = this.ExportHMRCComplianceData,
                MSIntegration = this.MSIntegration,
                SendMessageToMailRecipient = this.SendMessageToMailRecipient,
                SendEmployeesToMSExcel = this.SendEmployeesToMSExcel,
                SendToMSOutlook = this.SendToMSOutlook,
                MSOutllokTasks = this.MSOutllokTasks,
                MSWordMailMerge = this.MSWordMailMerge,
                Options = this.Options,
                ClearP46CarFlags = this.ClearP46CarFlags,
                AdvanceHolidayYear = this.AdvanceHolidayYear,
                ClearHistoricalData = this.ClearHistoricalData,
                GlobalChanges = this.GlobalChanges,
                GlobalChangesTaxCodes = this.GlobalChangesTaxCodes,
                GlobalChangesNICategories = this.GlobalChangesNICategories,
                GlobalChangesPayElements = this.GlobalChangesPayElements,
                GlobalChangesPayments = this.GlobalChangesPayments,
                GlobalChangesDeductions = this.GlobalChangesDeductions,
                GlobalChangesLoans = this.GlobalChangesLoans,
                GlobalChangesAdvancePay = this.GlobalChangesAdvancePay,
                GlobalChangesPensions = this.GlobalChangesPensions,
                GlobalChangesCostCentres = this.GlobalChangesCostCentres,
                GlobalChangesDepartments = this.GlobalChangesDepartments,
                GlobalChangesHolidays = this.GlobalChangesHolidays,
                GlobalChangesHolidaySSPQualifyingDayPatterns = this.GlobalChangesHolidaySSPQualifyingDayPatterns,
                GlobalChangesAnalysis = this.GlobalChangesAnalysis,
                GlobalChangesPayslip = this.GlobalChangesPayslip,
                GlobalChangesAssignEmployeeANew = this.GlobalChangesAssignEmployeeANew,
                GlobalChangesNettoGross = this.GlobalChangesNettoGross,
                Rollback = this.Rollback,
                Recalculate = this.Recalculate,
                Security = this.Security,
                UserSettings = this.UserSettings,
                ChangeProgramPassword = this.ChangeProgramPassword,
                Reports = this.Reports,
                PreUpdateReports = this.PreUpdateReports,
                PostUpdateReports = this.PostUpdateReports,
                CustomReports = this.CustomReports,
                P32Report = this.P32Report,
                P46CarReport = this.P46CarReport,
                PreUpdateReportFavourites = this.PreUpdateReportFavourites,
                PostUpdateReportFavourites = this.PostUpdateReportFavourites,
                UpgradeProgram = this.UpgradeProgram,
                Reminders = this.Reminders,
                CheckData = this.CheckData,
                DashBoardView = this.DashBoardView,
                EmployeeDetailsTerms = this.EmployeeDetailsTerms,
                ESubmissionLog = this.ESubmissionLog,
                CsaDeoScheduleExport = this.CsaDeoScheduleExport,
                ViewCsaDeoScheduleExportLog = this.ViewCsaDeoScheduleExportLog,
                SubmitFPS = this.SubmitFPS,
                SubmitEPS = this.SubmitEPS,
                SubmitEAS = this.SubmitEAS,
                SubmitNVR = this.SubmitNVR,
                LaunchRTICentre = this.LaunchRTICentre,
                StatementOfEmployment = this.StatementOfEmployment,
                LaunchPensionCentre = this.LaunchPensionCentre,
                ImportPensionData = this.ImportPensionData,
                PensionAssessment = this.PensionAssessment,
                SendPensionData = this.SendPensionData,
                SendPensionPayments = this.SendPensionPayments,
                SendPensionCorrespondence = this.SendPensionCorrespondence,
                PensionsModuleSettings = this.PensionsModuleSettings,
                SubmitEYU = this.SubmitEYU,
                TieredPensionsModuleSettings = this.TieredPensionsModuleSettings,
                SagePayslips = this.SagePayslips,
                GlobalChangesSagePayslips = this.GlobalChangesSagePayslips,
                ReviewTieredPensions = this.ReviewTieredPensions,
                SageTimesheets = this.SageTimesheets,
                GlobalChangesSageTimesheets = this.GlobalChangesSageTimesheets
            };
        }

        /// <summary>
        /// Derives the hash only from this class's 147 properties. base.GetHashCode is not called,
        /// so State and any other data the base holds play no part in it. Because every input is a
        /// settable property, the result changes whenever a property changes. An instance used as a
        /// HashSet member or Dictionary key must not be modified while stored there, or lookups
        /// will search the wrong bucket.
        /// </summary>
        public override int GetHashCode()
        {
            // The running value starts at 37 before any property has been folded in, and each call
            // below reads and replaces it in turn.
            var hash = 37;

            // Passing hash by ref lets Hash update the running value in place. Each call starts
            // from the result of the one before, and the last call's result is what gets returned.
            // The calls follow the declaration order; UserName is the only string argument, and
            // every other argument is an int? that may be null.
            Hash(ref hash, UserName);
            Hash(ref hash, SecurityClearance);
            Hash(ref hash, IncludeLowerLevels);
            Hash(ref hash, SuppressEmployeeMessages);
            Hash(ref hash, SuppressProcessMessages);
            Hash(ref hash, SuppressOtherMessages);
            // AccessWeekly, AccessFortnightly, AccessFourWeekly and AccessMonthly are folded one
            // after another as four separate inputs; no combined value is formed from them here.
            Hash(ref hash, AccessWeekly);
            Hash(ref hash, AccessFortnightly);
            Hash(ref hash, AccessFourWeekly);
            Hash(ref hash, AccessMonthly);
            Hash(ref hash, SuppressAutoEnrolMessages);
            Hash(ref hash, Payroll);
            Hash(ref hash, ResetPayments);
            Hash(ref hash, TimeSheetEntry);
            Hash(ref hash, EnterPayments);
            Hash(ref hash, UpdateRecords);
            Hash(ref hash, NominalLink);
            Hash(ref hash, Employee);
            Hash(ref hash, EmployeeDetails);
            Hash(ref hash, EmployeeDetailsPersonal);
            Hash(ref hash, EmployeeDetailsEmployment);
            Hash(ref hash, EmployeeDetailsAbsence);
            Hash(ref hash, EmployeeDetailsCarsFuel);
            Hash(ref hash, EmployeeDetailsBanking);
            Hash(ref hash, EmployeeDetailsAnalysis);
            Hash(ref hash, EmployeeDetailsHistory);
            Hash(ref hash, EmployeeDetailsDocumentStorage);
            Hash(ref hash, EmployeeWizard);
            Hash(ref hash, NewEmployee);
            Hash(ref hash, EmployeePersonnel);
            Hash(ref hash, EmployeePersonnelAppraisal);
            Hash(ref hash, EmployeePersonnelDisciplinary);
            Hash(ref hash, EmployeePersonnelJob);
            Hash(ref hash, EmployeeYTDValues);
            Hash(ref hash, EmployeeP45Information);
            Hash(ref hash, EmployeeLeaver);
            Hash(ref hash, DeleteEmployee);
            Hash(ref hash, Company);
            Hash(ref hash, CompanySettings);
            Hash(ref hash, CompanySettingsDetails);
            Hash(ref hash, CompanySettingsBank);
            Hash(ref hash, CompanySettingsCoinage);
            Hash(ref hash, CompanySettingsAbsence);
            Hash(ref hash, CompanySettingsAnalysis);
            Hash(ref hash, CompanySettingsTaxFunding);
            Hash(ref hash, CompanySettingsStatutoryFunding);
            Hash(ref hash, CompanySettingsHMRCPayments);
            Hash(ref hash, CompanySettingsDocumentStorage);
            Hash(ref hash, PensionSchemes);
            Hash(ref hash, CompanyHolidays);
            Hash(ref hash, PayElements);
            Hash(ref hash, VarianceSettings);
            Hash(ref hash, GovernmentLegislation);
            Hash(ref hash, NominalSettings);
            Hash(ref hash, SalaryReview);
            Hash(ref hash, HistoricalData);
            Hash(ref hash, MultiCompanyTasks);
            Hash(ref hash, AuditTrailSettings);
            Hash(ref hash, NewCompany);
            Hash(ref hash, DeleteCompany);
            Hash(ref hash, ESubmissions);
            Hash(ref hash, ESubmissionSettings);
            Hash(ref hash, IRSecureMailbox);
            Hash(ref hash, CollectorOfTaxes);
            Hash(ref hash, EBanking);
            Hash(ref hash, YearEnd);
            Hash(ref hash, Backup);
            Hash(ref hash, Restore);
            Hash(ref hash, ViewBackupRestoreLog);
            Hash(ref hash, ViewAuditTrail);
            Hash(ref hash, ViewMailboxLog);
            Hash(ref hash, ViewRollbackLog);
            Hash(ref hash, RelocateData);
            Hash(ref hash, DataImport);
            Hash(ref hash, ImportVallaZoData);
            Hash(ref hash, ImportSagePersonnelData);
            Hash(ref hash, DataExport);
            Hash(ref hash, ExportPayrollData);
            Hash(ref hash, ExportHMRCComplianceData);
            Hash(ref hash, MSIntegration);
            Hash(ref hash, SendMessageToMailRecipient);
            Hash(ref hash, SendEmployeesToMSExcel);
            Hash(ref hash, SendToMSOutlook);
            Hash(ref hash, MSOutllokTasks);
            Hash(ref hash, MSWordMailMerge);
            Hash(ref hash, Options);
            Hash(ref hash, ClearP46CarFlags);
            Hash(ref hash, AdvanceHolidayYear);
            Hash(ref hash, ClearHistoricalData);
            Hash(ref hash, GlobalChanges);
            Hash(ref hash, GlobalChangesTaxCodes);
            Hash(ref hash, GlobalChangesNICategories);
            Hash(ref hash, GlobalChangesPayElements);
            Hash(ref hash, GlobalChangesPayments);
            Hash(ref hash, GlobalChangesDeductions);
            Hash(ref hash, GlobalChangesLoans);
            Hash(ref hash, GlobalChangesAdvancePay);
            Hash(ref hash, GlobalChangesPensions);
            Hash(ref hash, GlobalChangesCostCentres);
            Hash(ref hash, GlobalChangesDepartments);
            Hash(ref hash, GlobalChangesHolidays);
            Hash(ref hash, GlobalChangesHolidaySSPQualifyingDayPatterns);
            Hash(ref hash, GlobalChangesAnalysis);
            Hash(ref hash, GlobalChangesPayslip);
            Hash(ref hash, GlobalChangesAssignEmployeeANew);
            Hash(ref hash, GlobalChangesNettoGross);
            Hash(ref hash, Rollback);
            Hash(ref hash, Recalculate);
            Hash(ref hash, Security);
            Hash(ref hash, UserSettings);
            Hash(ref hash, ChangeProgramPassword);
            Hash(ref hash, Reports);
            Hash(ref hash, PreUpdateReports);
            Hash(ref hash, PostUpdateReports);
            Hash(ref hash, CustomReports);
            Hash(ref hash, P32Report);
            Hash(ref hash, P46CarReport);
            Hash(ref hash, PreUpdateReportFavourites);
            Hash(ref hash, PostUpdateReportFavourites);
            Hash(ref hash, UpgradeProgram);
            Hash(ref hash, Reminders);
            Hash(ref hash, CheckData);
            Hash(ref hash, DashBoardView);
            // EmployeeDetailsTerms and the calls after it follow the declaration order, which
            // places them after the report members rather than beside the other EmployeeDetails
            // entries. Keeping this sequence matched to the declarations makes it easy to check
            // that each property is included.
            Hash(ref hash, EmployeeDetailsTerms);
            Hash(ref hash, ESubmissionLog);
            Hash(ref hash, CsaDeoScheduleExport);
            Hash(ref hash, ViewCsaDeoScheduleExportLog);
            Hash(ref hash, SubmitFPS);
            Hash(ref hash, SubmitEPS);
            Hash(ref hash, SubmitEAS);
            Hash(ref hash, SubmitNVR);
            Hash(ref hash, LaunchRTICentre);
            Hash(ref hash, StatementOfEmployment);
            Hash(ref hash, LaunchPensionCentre);
            Hash(ref hash, ImportPensionData);
            Hash(ref hash, PensionAssessment);
            Hash(ref hash, SendPensionData);
            Hash(ref hash, SendPensionPayments);
            Hash(ref hash, SendPensionCorrespondence);
            Hash(ref hash, PensionsModuleSettings);
            Hash(ref hash, SubmitEYU);
            Hash(ref hash, TieredPensionsModuleSettings);
            Hash(ref hash, SagePayslips);
            Hash(ref hash, GlobalChangesSagePayslips);
            Hash(ref hash, ReviewTieredPensions);
            Hash(ref hash, SageTimesheets);
            // Final fold. A property that is declared but not listed in this sequence never
            // affects the result, so two instances differing only in it would produce the same
            // hash. Likewise, one left out of Clone would come back null on the copy.
            Hash(ref hash, GlobalChangesSageTimesheets);

            // The running value is returned as is after the last fold, with no further mixing step
            // applied here.
            return hash;
        }

        /// <summary>
        /// The only reference-typed property and the only one that is not int?. It may be null, is
        /// not checked or trimmed here, and enters both Clone and GetHashCode like the int?
        /// members.
        /// </summary>
        public virtual string UserName { get; set; }

        /// <summary>
        /// This property and every one below it is int?, so each holds either null or any int.
        /// Nothing in this class limits the range, validates values or relates one property to
        /// another, and a null is copied by Clone and handed to Hash like any other value.
        /// </summary>
        public virtual int? SecurityClearance { get; set; }

        public virtual int? IncludeLowerLevels { get; set; }

        public virtual int? SuppressEmployeeMessages { get; set; }

        public virtual int? SuppressProcessMessages { get; set; }

        public virtual int? SuppressOtherMessages { get; set; }

        /// <summary>
        /// The four Access* members are independent values: any mix of null and numbers can be set,
        /// and setting one never changes the others.
        /// </summary>
        public virtual int? AccessWeekly { get; set; }

        public virtual int? AccessFortnightly { get; set; }

        public virtual int? AccessFourWeekly { get; set; }

        public virtual int? AccessMonthly { get; set; }

        public virtual int? SuppressAutoEnrolMessages { get; set; }

        /// <summary>
        /// Payroll and the five members after it are separate auto-properties. Assigning Payroll
        /// leaves ResetPayments, TimeSheetEntry, EnterPayments, UpdateRecords and NominalLink as
        /// they were.
        /// </summary>
        public virtual int? Payroll { get; set; }

        public virtual int? ResetPayments { get; set; }

        public virtual int? TimeSheetEntry { get; set; }

        public virtual int? EnterPayments { get; set; }

        public virtual int? UpdateRecords { get; set; }

        public virtual int? NominalLink { get; set; }

        public virtual int? Employee { get; set; }

        /// <summary>
        /// EmployeeDetails and the EmployeeDetails* members below share a name prefix only. No code
        /// here derives a child from the parent or the parent from its children, so a caller
        /// wanting them consistent sets each one itself.
        /// </summary>
        public virtual int? EmployeeDetails { get; set; }

        public virtual int? EmployeeDetailsPersonal { get; set; }

        public virtual int? EmployeeDetailsEmployment { get; set; }

        public virtual int? EmployeeDetailsAbsence { get; set; }

        public virtual int? EmployeeDetailsCarsFuel { get; set; }

        public virtual int? EmployeeDetailsBanking { get; set; }

        public virtual int? EmployeeDetailsAnalysis { get; set; }

        public virtual int? EmployeeDetailsHistory { get; set; }

        public virtual int? EmployeeDetailsDocumentStorage { get; set; }

        public virtual int? EmployeeWizard { get; set; }

        public virtual int? NewEmployee { get; set; }

        public virtual int? EmployeePersonnel { get; set; }

        public virtual int? EmployeePersonnelAppraisal { get; set; }

        public virtual int? EmployeePersonnelDisciplinary { get; set; }

        public virtual int? EmployeePersonnelJob { get; set; }

        public virtual int? EmployeeYTDValues { get; set; }

        public virtual int? EmployeeP45Information { get; set; }

        public virtual int? EmployeeLeaver { get; set; }

        public virtual int? DeleteEmployee { get; set; }

        /// <summary>
        /// Company and the CompanySettings* members below behave like the Employee group: they
        /// share prefixes but have no linkage, and each is read and written on its own.
        /// </summary>
        public virtual int? Company { get; set; }

        public virtual int? CompanySettings { get; set; }

        public virtual int? CompanySettingsDetails { get; set; }

        public virtual int? CompanySettingsBank { get; set; }

        public virtual int? CompanySettingsCoinage { get; set; }

        public virtual int? CompanySettingsAbsence { get; set; }

        public virtual int? CompanySettingsAnalysis { get; set; }

        public virtual int? CompanySettingsTaxFunding { get; set; }

        public virtual int? CompanySettingsStatutoryFunding { get; set; }

        public virtual int? CompanySettingsHMRCPayments { get; set; }

        public virtual int? CompanySettingsDocumentStorage { get; set; }

        public virtual int? PensionSchemes { get; set; }

        public virtual int? CompanyHolidays { get; set; }

        public virtual int? PayElements { get; set; }

        public virtual int? VarianceSettings { get; set; }

        public virtual int? GovernmentLegislation { get; set; }

        public virtual int? NominalSettings { get; set; }

        public virtual int? SalaryReview { get; set; }

        public virtual int? HistoricalData { get; set; }

        public virtual int? MultiCompanyTasks { get; set; }

        public virtual int? AuditTrailSettings { get; set; }

        public virtual int? NewCompany { get; set; }

        public virtual int? DeleteCompany { get; set; }

        public virtual int? ESubmissions { get; set; }

        public virtual int? ESubmissionSettings { get; set; }

        public virtual int? IRSecureMailbox { get; set; }

        public virtual int? CollectorOfTaxes { get; set; }

        public virtual int? EBanking { get; set; }

        public virtual int? YearEnd { get; set; }

        public virtual int? Backup { get; set; }

        public virtual int? Restore { get; set; }

        public virtual int? ViewBackupRestoreLog { get; set; }

        public virtual int? ViewAuditTrail { get; set; }

        public virtual int? ViewMailboxLog { get; set; }

        public virtual int? ViewRollbackLog { get; set; }

        public virtual int? RelocateData { get; set; }

        /// <summary>
        /// DataImport and DataExport are each followed by more specific import or export members,
        /// again with no code linking the general value to the specific ones.
        /// </summary>
        public virtual int? DataImport { get; set; }

        public virtual int? ImportVallaZoData { get; set; }

        public virtual int? ImportSagePersonnelData { get; set; }

        public virtual int? DataExport { get; set; }

        public virtual int? ExportPayrollData { get; set; }

        public virtual int? ExportHMRCComplianceData { get; set; }

        public virtual int? MSIntegration { get; set; }

        public virtual int? SendMessageToMailRecipient { get; set; }

        public virtual int? SendEmployeesToMSExcel { get; set; }

        public virtual int? SendToMSOutlook { get; set; }

        public virtual int? MSOutllokTasks { get; set; }

        public virtual int? MSWordMailMerge { get; set; }

        public virtual int? Options { get; set; }

        public virtual int? ClearP46CarFlags { get; set; }

        public virtual int? AdvanceHolidayYear { get; set; }

        public virtual int? ClearHistoricalData { get; set; }

        /// <summary>
        /// GlobalChanges and the sixteen GlobalChanges* entries below are independent of each
        /// other. Two more, GlobalChangesSagePayslips and GlobalChangesSageTimesheets, are declared
        /// near the end of the class instead of here.
        /// </summary>
        public virtual int? GlobalChanges { get; set; }

        public virtual int? GlobalChangesTaxCodes { get; set; }

        public virtual int? GlobalChangesNICategories { get; set; }

        public virtual int? GlobalChangesPayElements { get; set; }

        public virtual int? GlobalChangesPayments { get; set; }

        public virtual int? GlobalChangesDeductions { get; set; }

        public virtual int? GlobalChangesLoans { get; set; }

        public virtual int? GlobalChangesAdvancePay { get; set; }

        public virtual int? GlobalChangesPensions { get; set; }

        public virtual int? GlobalChangesCostCentres { get; set; }

        public virtual int? GlobalChangesDepartments { get; set; }

        public virtual int? GlobalChangesHolidays { get; set; }

        public virtual int? GlobalChangesHolidaySSPQualifyingDayPatterns { get; set; }

        public virtual int? GlobalChangesAnalysis { get; set; }

        public virtual int? GlobalChangesPayslip { get; set; }

        public virtual int? GlobalChangesAssignEmployeeANew { get; set; }

        public virtual int? GlobalChangesNettoGross { get; set; }

        public virtual int? Rollback { get; set; }

        public virtual int? Recalculate { get; set; }

        public virtual int? Security { get; set; }

        public virtual int? UserSettings { get; set; }

        public virtual int? ChangeProgramPassword { get; set; }

        /// <summary>
        /// Reports and the report members after it, including both favourites entries, are plain
        /// independent values.
        /// </summary>
        public virtual int? Reports { get; set; }

        public virtual int? PreUpdateReports { get; set; }

        public virtual int? PostUpdateReports { get; set; }

        public virtual int? CustomReports { get; set; }

        public virtual int? P32Report { get; set; }

        public virtual int? P46CarReport { get; set; }

        public virtual int? PreUpdateReportFavourites { get; set; }

        public virtual int? PostUpdateReportFavourites { get; set; }

        public virtual int? UpgradeProgram { get; set; }

        public virtual int? Reminders { get; set; }

        public virtual int? CheckData { get; set; }

        public virtual int? DashBoardView { get; set; }

        /// <summary>
        /// Declared here, away from the other EmployeeDetails* members. Its place in Clone and in
        /// the Hash sequence matches this position, so it is copied and hashed like its neighbours.
        /// </summary>
        public virtual int? EmployeeDetailsTerms { get; set; }

        public virtual int? ESubmissionLog { get; set; }

        public virtual int? CsaDeoScheduleExport { get; set; }

        public virtual int? ViewCsaDeoScheduleExportLog { get; set; }

        /// <summary>
        /// The four Submit* members here and SubmitEYU further down are separate values, with no
        /// ordering or dependency enforced between them.
        /// </summary>
        public virtual int? SubmitFPS { get; set; }

        public virtual int? SubmitEPS { get; set; }

        public virtual int? SubmitEAS { get; set; }

        public virtual int? SubmitNVR { get; set; }

        public virtual int? LaunchRTICentre { get; set; }

        public virtual int? StatementOfEmployment { get; set; }

        /// <summary>
        /// The pension-related members from here on are likewise standalone int? values, each
        /// copied and hashed on its own.
        /// </summary>
        public virtual int? LaunchPensionCentre { get; set; }

        public virtual int? ImportPensionData { get; set; }

        public virtual int? PensionAssessment { get; set; }

        public virtual int? SendPensionData { get; set; }

        public virtual int? SendPensionPayments { get; set; }

        public virtual int? SendPensionCorrespondence { get; set; }

        public virtual int? PensionsModuleSettings { get; set; }

        public virtual int? SubmitEYU { get; set; }

        public virtual int? TieredPensionsModuleSettings { get; set; }

        /// <summary>
        /// SagePayslips and SageTimesheets each sit next to a matching GlobalChanges* member; these
        /// two pairs are not declared with the GlobalChanges group above.
        /// </summary>
        public virtual int? SagePayslips { get; set; }

        public virtual int? GlobalChangesSagePayslips { get; set; }

        public virtual int? ReviewTieredPensions { get; set; }

        public virtual int? SageTimesheets { get; set; }

        /// <summary>
        /// Last declared property, and also the last entry in Clone's initializer and the last Hash
        /// call. A new property goes into all three places so that the copy keeps it and the hash
        /// reflects it.
        /// </summary>
        public virtual int? GlobalChangesSageTimesheets { get; set; }
    }
}
