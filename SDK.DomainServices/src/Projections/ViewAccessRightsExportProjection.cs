/*
 * Represents one access-rights record as a projection: a user name plus a long run of nullable
 * integer properties, tied to ViewAccessRightsExportEntity and built on BaseProjectedDomainEntity
 * with ViewAccessRightsExportIdentifier as its type argument. The IState given to the constructor
 * goes straight to the base class. Clone hands that same State to the copy it builds, then copies
 * every property across by plain assignment. GetHashCode threads one running value, seeded with
 * 37, through Entity.Hash once per property in declaration order, so two projections with the same
 * values feed identical input sequences. The declarations, the Clone initializer and the hash
 * calls list the properties in one order, and all three must be kept in step when a property is
 * added, removed or renamed.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Declares only a constructor, three overrides and the properties below; anything else it
    /// exposes, such as the State member used by Clone, comes from the base class.
    /// </summary>
    public class ViewAccessRightsExportProjection : BaseProjectedDomainEntity<ViewAccessRightsExportIdentifier>
    {
        /// <summary>
        /// Does no work of its own: the state object is passed to the base constructor, and every
        /// property starts at its default, which is null for both int? and string. Values arrive
        /// later through setters or an object initializer, as Clone does.
        /// </summary>
        public ViewAccessRightsExportProjection(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns the same Type object for every instance, whatever its property values or State,
        /// so even a freshly constructed projection with every property null reports
        /// ViewAccessRightsExportEntity.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(ViewAccessRightsExportEntity); }
        }

        /// <summary>
        /// Builds a field-by-field copy: a new projection is constructed with this instance's
        /// State, then the object initializer assigns each property from the source. The copied
        /// values are nullable ints and one string, so assigning a property on the copy later never
        /// alters the source, and the reverse holds too. For example, a source with
        /// SecurityClearance = 3 and Payroll = null yields a copy holding 3 and null, and setting
        /// the copy's Payroll to 1 afterwards leaves the source's Payroll null. The return type is
        /// object, so callers cast the result back.
        /// </summary>
        public override object Clone()
        {
            // The constructor receives the same State object the source holds. The initializer
            // runs after the constructor, so its assignments are the final values on the copy. A
            // property left out of this initializer would stay null on the copy whatever the
            // source held.
            return new ViewAccessRightsExportProjection(State)
            {
                UserName = UserName,
                SecurityClearance = SecurityClearance,
                IncludeLowerLevels = IncludeLowerLevels,
                SuppressEmployeeMessages = SuppressEmployeeMessages,
                SuppressProcessMessages = SuppressProcessMessages,
                SuppressOtherMessages = SuppressOtherMessages,
                AccessWeekly = AccessWeekly,
                AccessFortnightly = AccessFortnightly,
                AccessFourWeekly = AccessFourWeekly,
                AccessMonthly = AccessMonthly,
                SuppressAutoEnrolMessages = SuppressAutoEnrolMessages,
                Payroll = Payroll,
                ResetPayments = ResetPayments,
                TimeSheetEntry = TimeSheetEntry,
                EnterPayments = EnterPayments,
                UpdateRecords = UpdateRecords,
                NominalLink = NominalLink,
                Employee = Employee,
                EmployeeDetails = EmployeeDetails,
                EmployeeDetailsPersonal = EmployeeDetailsPersonal,
                EmployeeDetailsEmployment = EmployeeDetailsEmployment,
                EmployeeDetailsAbsence = EmployeeDetailsAbsence,
                EmployeeDetailsCarsFuel = EmployeeDetailsCarsFuel,
                EmployeeDetailsBanking = EmployeeDetailsBanking,
                EmployeeDetailsAnalysis = EmployeeDetailsAnalysis,
                EmployeeDetailsHistory = EmployeeDetailsHistory,
                EmployeeDetailsDocumentStorage = EmployeeDetailsDocumentStorage,
                EmployeeWizard = EmployeeWizard,
                NewEmployee = NewEmployee,
                EmployeePersonnel = EmployeePersonnel,
                EmployeePersonnelAppraisal = EmployeePersonnelAppraisal,
                EmployeePersonnelDisciplinary = EmployeePersonnelDisciplinary,
                EmployeePersonnelJob = EmployeePersonnelJob,
                EmployeeYTDValues = EmployeeYTDValues,
                EmployeeP45Information = EmployeeP45Information,
                EmployeeLeaver = EmployeeLeaver,
                DeleteEmployee = DeleteEmployee,
                Company = Company,
                CompanySettings = CompanySettings,
                CompanySettingsDetails = CompanySettingsDetails,
                CompanySettingsBank = CompanySettingsBank,
                CompanySettingsCoinage = CompanySettingsCoinage,
                CompanySettingsAbsence = CompanySettingsAbsence,
                CompanySettingsAnalysis = CompanySettingsAnalysis,
                CompanySettingsTaxFunding = CompanySettingsTaxFunding,
                CompanySettingsStatutoryFunding = CompanySettingsStatutoryFunding,
                CompanySettingsHMRCPayments = CompanySettingsHMRCPayments,
                CompanySettingsDocumentStorage = CompanySettingsDocumentStorage,
                PensionSchemes = PensionSchemes,
                CompanyHolidays = CompanyHolidays,
                PayElements = PayElements,
                VarianceSettings = VarianceSettings,
                GovernmentLegislation = GovernmentLegislation,
                NominalSettings = NominalSettings,
                SalaryReview = SalaryReview,
                HistoricalData = HistoricalData,
                MultiCompanyTasks = MultiCompanyTasks,
                AuditTrailSettings = AuditTrailSettings,
                NewCompany = NewCompany,
                DeleteCompany = DeleteCompany,
                ESubmissions = ESubmissions,
                ESubmissionSettings = ESubmissionSettings,
                IRSecureMailbox = IRSecureMailbox,
                CollectorOfTaxes = CollectorOfTaxes,
                EBanking = EBanking,
                YearEnd = YearEnd,
                Backup = Backup,
                Restore = Restore,
                ViewBackupRestoreLog = ViewBackupRestoreLog,
                ViewAuditTrail = ViewAuditTrail,
                ViewMailboxLog = ViewMailboxLog,
                ViewRollbackLog = ViewRollbackLog,
                RelocateData = RelocateData,
                DataImport = DataImport,
                ImportVallaZoData = ImportVallaZoData,
                ImportSagePersonnelData = ImportSagePersonnelData,
                DataExport = DataExport,
                ExportPayrollData = ExportPayrollData,
                ExportHMRCComplianceData = ExportHMRCComplianceData,
                MSIntegration = MSIntegration,
                SendMessageToMailRecipient = SendMessageToMailRecipient,
                SendEmployeesToMSExcel = SendEmployeesToMSExcel,
                SendToMSOutlook = SendToMSOutlook,
                MSOutllokTasks = MSOutllokTasks,
                MSWordMailMerge = MSWordMailMerge,
                Options = Options,
                ClearP46CarFlags = ClearP46CarFlags,
                AdvanceHolidayYear = AdvanceHolidayYear,
                ClearHistoricalData = ClearHistoricalData,
                GlobalChanges = GlobalChanges,
                GlobalChangesTaxCodes = GlobalChangesTaxCodes,
                GlobalChangesNICategories = GlobalChangesNICategories,
                GlobalChangesPayElements = GlobalChangesPayElements,
                GlobalChangesPayments = GlobalChangesPayments,
                GlobalChangesDeductions = GlobalChangesDeductions,
                GlobalChangesLoans = GlobalChangesLoans,
                GlobalChangesAdvancePay = GlobalChangesAdvancePay,
                GlobalChangesPensions = GlobalChangesPensions,
                GlobalChangesCostCentres = GlobalChangesCostCentres,
                GlobalChangesDepartments = GlobalChangesDepartments,
                GlobalChangesHolidays = GlobalChangesHolidays,
                GlobalChangesHolidaySSPQualifyingDayPatterns = GlobalChangesHolidaySSPQualifyingDayPatterns,
                GlobalChangesAnalysis = GlobalChangesAnalysis,
                GlobalChangesPayslip = GlobalChangesPayslip,
                GlobalChangesAssignEmployeeANew = GlobalChangesAssignEmployeeANew,
                GlobalChangesNettoGross = GlobalChangesNettoGross,
                Rollback = Rollback,
                Recalculate = Recalculate,
                Security = Security,
                UserSettings = UserSettings,
                ChangeProgramPassword = ChangeProgramPassword,
                Reports = Reports,
                PreUpdateReports = PreUpdateReports,
                PostUpdateReports = PostUpdateReports,
                CustomReports = CustomReports,
                P32Report = P32Report,
                P46CarReport = P46CarReport,
                PreUpdateReportFavourites = PreUpdateReportFavourites,
                PostUpdateReportFavourites = PostUpdateReportFavourites,
                UpgradeProgram = UpgradeProgram,
                Reminders = Reminders,
                CheckData = CheckData,
                DashBoardView = DashBoardView,
                EmployeeDetailsTerms = EmployeeDetailsTerms,
                ESubmissionLog = ESubmissionLog,
                CsaDeoScheduleExport = CsaDeoScheduleExport,
                ViewCsaDeoScheduleExportLog = ViewCsaDeoScheduleExportLog,
                SubmitFPS = SubmitFPS,
                SubmitEPS = SubmitEPS,
                SubmitEAS = SubmitEAS,
                SubmitNVR = SubmitNVR,
                LaunchRTICentre = LaunchRTICentre,
                StatementOfEmployment = StatementOfEmployment,
                LaunchPensionCentre = LaunchPensionCentre,
                ImportPensionData = ImportPensionData,
                PensionAssessment = PensionAssessment,
                SendPensionData = SendPensionData,
                SendPensionPayments = SendPensionPayments,
                SendPensionCorrespondence = SendPensionCorrespondence,
                PensionsModuleSettings = PensionsModuleSettings,
                SubmitEYU = SubmitEYU,
                TieredPensionsModuleSettings = TieredPensionsModuleSettings,
                SagePayslips = SagePayslips,
                GlobalChangesSagePayslips = GlobalChangesSagePayslips,
                ReviewTieredPensions = ReviewTieredPensions,
                SageTimesheets = SageTimesheets,
                GlobalChangesSageTimesheets = GlobalChangesSageTimesheets
            };
        }

        /// <summary>
        /// Computes the hash from the property values alone. State is not among the inputs, and
        /// base.GetHashCode is never called, so two projections with equal properties but different
        /// State supply the same inputs. The running value is passed by reference, so each
        /// Entity.Hash call receives what the previous call left and can update it for the next.
        /// </summary>
        public override int GetHashCode()
        {
            // The seed is a fixed constant, so the same property values always start the chain
            // from 37.
            int hash = 37;

            // UserName is passed without a cast. Every later argument is cast to object, which
            // boxes the int?. A null int? becomes a null reference rather than a boxed zero, so
            // null and 0 reach Entity.Hash as different inputs.
            Entity.Hash(ref hash, UserName);
            // Each line from here on matches one declared property, in declaration order. Keeping
            // that order lets a missing or extra line be spotted by reading this list beside the
            // declarations.
            Entity.Hash(ref hash, (object)SecurityClearance);
            Entity.Hash(ref hash, (object)IncludeLowerLevels);
            Entity.Hash(ref hash, (object)SuppressEmployeeMessages);
            Entity.Hash(ref hash, (object)SuppressProcessMessages);
            Entity.Hash(ref hash, (object)SuppressOtherMessages);
            Entity.Hash(ref hash, (object)AccessWeekly);
            Entity.Hash(ref hash, (object)AccessFortnightly);
            Entity.Hash(ref hash, (object)AccessFourWeekly);
            Entity.Hash(ref hash, (object)AccessMonthly);
            Entity.Hash(ref hash, (object)SuppressAutoEnrolMessages);
            // Payroll and the entries after it go through the same call shape as the settings
            // above. No property is skipped or treated specially, so a change to any single
            // property alters the inputs the chain receives.
            Entity.Hash(ref hash, (object)Payroll);
            Entity.Hash(ref hash, (object)ResetPayments);
            Entity.Hash(ref hash, (object)TimeSheetEntry);
            Entity.Hash(ref hash, (object)EnterPayments);
            Entity.Hash(ref hash, (object)UpdateRecords);
            Entity.Hash(ref hash, (object)NominalLink);
            Entity.Hash(ref hash, (object)Employee);
            Entity.Hash(ref hash, (object)EmployeeDetails);
            Entity.Hash(ref hash, (object)EmployeeDetailsPersonal);
            Entity.Hash(ref hash, (object)EmployeeDetailsEmployment);
            Entity.Hash(ref hash, (object)EmployeeDetailsAbsence);
            Entity.Hash(ref hash, (object)EmployeeDetailsCarsFuel);
            Entity.Hash(ref hash, (object)EmployeeDetailsBanking);
            Entity.Hash(ref hash, (object)EmployeeDetailsAnalysis);
            Entity.Hash(ref hash, (object)EmployeeDetailsHistory);
            Entity.Hash(ref hash, (object)EmployeeDetailsDocumentStorage);
            Entity.Hash(ref hash, (object)EmployeeWizard);
            Entity.Hash(ref hash, (object)NewEmployee);
            Entity.Hash(ref hash, (object)EmployeePersonnel);
            Entity.Hash(ref hash, (object)EmployeePersonnelAppraisal);
            Entity.Hash(ref hash, (object)EmployeePersonnelDisciplinary);
            Entity.Hash(ref hash, (object)EmployeePersonnelJob);
            Entity.Hash(ref hash, (object)EmployeeYTDValues);
            Entity.Hash(ref hash, (object)EmployeeP45Information);
            Entity.Hash(ref hash, (object)EmployeeLeaver);
            Entity.Hash(ref hash, (object)DeleteEmployee);
            // The Company group follows the same pattern. Each sub-setting such as
            // CompanySettingsBank is hashed as its own input, separate from the parent Company
            // value.
            Entity.Hash(ref hash, (object)Company);
            Entity.Hash(ref hash, (object)CompanySettings);
            Entity.Hash(ref hash, (object)CompanySettingsDetails);
            Entity.Hash(ref hash, (object)CompanySettingsBank);
            Entity.Hash(ref hash, (object)CompanySettingsCoinage);
            Entity.Hash(ref hash, (object)CompanySettingsAbsence);
            Entity.Hash(ref hash, (object)CompanySettingsAnalysis);
            Entity.Hash(ref hash, (object)CompanySettingsTaxFunding);
            Entity.Hash(ref hash, (object)CompanySettingsStatutoryFunding);
            Entity.Hash(ref hash, (object)CompanySettingsHMRCPayments);
            Entity.Hash(ref hash, (object)CompanySettingsDocumentStorage);
            Entity.Hash(ref hash, (object)PensionSchemes);
            Entity.Hash(ref hash, (object)CompanyHolidays);
            Entity.Hash(ref hash, (object)PayElements);
            Entity.Hash(ref hash, (object)VarianceSettings);
            Entity.Hash(ref hash, (object)GovernmentLegislation);
            Entity.Hash(ref hash, (object)NominalSettings);
            Entity.Hash(ref hash, (object)SalaryReview);
            Entity.Hash(ref hash, (object)HistoricalData);
            Entity.Hash(ref hash, (object)MultiCompanyTasks);
            Entity.Hash(ref hash, (object)AuditTrailSettings);
            Entity.Hash(ref hash, (object)NewCompany);
            Entity.Hash(ref hash, (object)DeleteCompany);
            Entity.Hash(ref hash, (object)ESubmissions);
            Entity.Hash(ref hash, (object)ESubmissionSettings);
            Entity.Hash(ref hash, (object)IRSecureMailbox);
            Entity.Hash(ref hash, (object)CollectorOfTaxes);
            Entity.Hash(ref hash, (object)EBanking);
            Entity.Hash(ref hash, (object)YearEnd);
            Entity.Hash(ref hash, (object)Backup);
            Entity.Hash(ref hash, (object)Restore);
            Entity.Hash(ref hash, (object)ViewBackupRestoreLog);
            Entity.Hash(ref hash, (object)ViewAuditTrail);
            Entity.Hash(ref hash, (object)ViewMailboxLog);
            Entity.Hash(ref hash, (object)ViewRollbackLog);
            Entity.Hash(ref hash, (object)RelocateData);
            Entity.Hash(ref hash, (object)DataImport);
            Entity.Hash(ref hash, (object)ImportVallaZoData);
            Entity.Hash(ref hash, (object)ImportSagePersonnelData);
            Entity.Hash(ref hash, (object)DataExport);
            Entity.Hash(ref hash, (object)ExportPayrollData);
            Entity.Hash(ref hash, (object)ExportHMRCComplianceData);
            Entity.Hash(ref hash, (object)MSIntegration);
            Entity.Hash(ref hash, (object)SendMessageToMailRecipient);
            Entity.Hash(ref hash, (object)SendEmployeesToMSExcel);
            Entity.Hash(ref hash, (object)SendToMSOutlook);
            Entity.Hash(ref hash, (object)MSOutllokTasks);
            Entity.Hash(ref hash, (object)MSWordMailMerge);
            Entity.Hash(ref hash, (object)Options);
            Entity.Hash(ref hash, (object)ClearP46CarFlags);
            Entity.Hash(ref hash, (object)AdvanceHolidayYear);
            Entity.Hash(ref hash, (object)ClearHistoricalData);
            // Worked case: two projections identical except that GlobalChangesLoans is null in one
            // and 0 in the other. They pass the same inputs up to the GlobalChangesLoans line,
            // where one passes a null reference and the other a boxed 0, and from there the calls
            // receive different arguments.
            Entity.Hash(ref hash, (object)GlobalChanges);
            Entity.Hash(ref hash, (object)GlobalChangesTaxCodes);
            Entity.Hash(ref hash, (object)GlobalChangesNICategories);
            Entity.Hash(ref hash, (object)GlobalChangesPayElements);
            Entity.Hash(ref hash, (object)GlobalChangesPayments);
            Entity.Hash(ref hash, (object)GlobalChangesDeductions);
            Entity.Hash(ref hash, (object)GlobalChangesLoans);
            Entity.Hash(ref hash, (object)GlobalChangesAdvancePay);
            Entity.Hash(ref hash, (object)GlobalChangesPensions);
            Entity.Hash(ref hash, (object)GlobalChangesCostCentres);
            Entity.Hash(ref hash, (object)GlobalChangesDepartments);
            Entity.Hash(ref hash, (object)GlobalChangesHolidays);
            Entity.Hash(ref hash, (object)GlobalChangesHolidaySSPQualifyingDayPatterns);
            Entity.Hash(ref hash, (object)GlobalChangesAnalysis);
            Entity.Hash(ref hash, (object)GlobalChangesPayslip);
            Entity.Hash(ref hash, (object)GlobalChangesAssignEmployeeANew);
            Entity.Hash(ref hash, (object)GlobalChangesNettoGross);
            Entity.Hash(ref hash, (object)Rollback);
            Entity.Hash(ref hash, (object)Recalculate);
            Entity.Hash(ref hash, (object)Security);
            Entity.Hash(ref hash, (object)UserSettings);
            Entity.Hash(ref hash, (object)ChangeProgramPassword);
            Entity.Hash(ref hash, (object)Reports);
            Entity.Hash(ref hash, (object)PreUpdateReports);
            Entity.Hash(ref hash, (object)PostUpdateReports);
            Entity.Hash(ref hash, (object)CustomReports);
            Entity.Hash(ref hash, (object)P32Report);
            Entity.Hash(ref hash, (object)P46CarReport);
            Entity.Hash(ref hash, (object)PreUpdateReportFavourites);
            Entity.Hash(ref hash, (object)PostUpdateReportFavourites);
            Entity.Hash(ref hash, (object)UpgradeProgram);
            Entity.Hash(ref hash, (object)Reminders);
            Entity.Hash(ref hash, (object)CheckData);
            Entity.Hash(ref hash, (object)DashBoardView);
            Entity.Hash(ref hash, (object)EmployeeDetailsTerms);
            Entity.Hash(ref hash, (object)ESubmissionLog);
            Entity.Hash(ref hash, (object)CsaDeoScheduleExport);
            Entity.Hash(ref hash, (object)ViewCsaDeoScheduleExportLog);
            // These entries, like every other, are hashed only through their current property
            // value. Nothing here reads State or any other source.
            Entity.Hash(ref hash, (object)SubmitFPS);
            Entity.Hash(ref hash, (object)SubmitEPS);
            Entity.Hash(ref hash, (object)SubmitEAS);
            Entity.Hash(ref hash, (object)SubmitNVR);
            Entity.Hash(ref hash, (object)LaunchRTICentre);
            Entity.Hash(ref hash, (object)StatementOfEmployment);
            Entity.Hash(ref hash, (object)LaunchPensionCentre);
            Entity.Hash(ref hash, (object)ImportPensionData);
            Entity.Hash(ref hash, (object)PensionAssessment);
            Entity.Hash(ref hash, (object)SendPensionData);
            Entity.Hash(ref hash, (object)SendPensionPayments);
            Entity.Hash(ref hash, (object)SendPensionCorrespondence);
            Entity.Hash(ref hash, (object)PensionsModuleSettings);
            Entity.Hash(ref hash, (object)SubmitEYU);
            Entity.Hash(ref hash, (object)TieredPensionsModuleSettings);
            Entity.Hash(ref hash, (object)SagePayslips);
            Entity.Hash(ref hash, (object)GlobalChangesSagePayslips);
            Entity.Hash(ref hash, (object)ReviewTieredPensions);
            Entity.Hash(ref hash, (object)SageTimesheets);
            // This is the last input. A property appended to the declarations needs its own call
            // after this one, or it will never take part in the hash.
            Entity.Hash(ref hash, (object)GlobalChangesSageTimesheets);

            // Returns the running value exactly as the final Entity.Hash call left it, with no
            // further mixing.
            return hash;
        }

        /// <summary>
        /// UserName is the only reference-typed property. It is a string and, unlike the rest, is
        /// handed to Entity.Hash without a cast to object.
        /// </summary>
        public virtual string UserName { get; set; }
        /// <summary>
        /// SecurityClearance and every property after it is an int?, so each can hold null as well
        /// as any int value. Nothing in this class checks or limits a value when it is set.
        /// </summary>
        public virtual int? SecurityClearance { get; set; }
        public virtual int? IncludeLowerLevels { get; set; }
        public virtual int? SuppressEmployeeMessages { get; set; }
        public virtual int? SuppressProcessMessages { get; set; }
        public virtual int? SuppressOtherMessages { get; set; }
        /// <summary>
        /// The Access properties sit together here, in Clone and in GetHashCode. A reordering done
        /// in one place should be done in all three so the lists stay aligned.
        /// </summary>
        public virtual int? AccessWeekly { get; set; }
        public virtual int? AccessFortnightly { get; set; }
        public virtual int? AccessFourWeekly { get; set; }
        public virtual int? AccessMonthly { get; set; }
        public virtual int? SuppressAutoEnrolMessages { get; set; }
        public virtual int? Payroll { get; set; }
        public virtual int? ResetPayments { get; set; }
        public virtual int? TimeSheetEntry { get; set; }
        public virtual int? EnterPayments { get; set; }
        public virtual int? UpdateRecords { get; set; }
        public virtual int? NominalLink { get; set; }
        /// <summary>
        /// All properties are virtual auto-properties, so a subclass can override a getter or
        /// setter. Clone and GetHashCode read through the properties, so they see the overridden
        /// behaviour rather than the backing fields.
        /// </summary>
        public virtual int? Employee { get; set; }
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
        /// No hash is cached when a property is set; GetHashCode reads the current values on every
        /// call. A projection changed after it was placed in a hash-based collection may therefore
        /// report a different hash than it did when inserted.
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
        /// No property depends on another. Setting GlobalChanges does not change any GlobalChanges
        /// sub-property, and Clone and GetHashCode handle each of them independently.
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
        public virtual int? EmployeeDetailsTerms { get; set; }
        public virtual int? ESubmissionLog { get; set; }
        public virtual int? CsaDeoScheduleExport { get; set; }
        public virtual int? ViewCsaDeoScheduleExportLog { get; set; }
        /// <summary>
        /// The Submit properties are plain storage like the rest. Setting one triggers nothing in
        /// this class.
        /// </summary>
        public virtual int? SubmitFPS { get; set; }
        public virtual int? SubmitEPS { get; set; }
        public virtual int? SubmitEAS { get; set; }
        public virtual int? SubmitNVR { get; set; }
        public virtual int? LaunchRTICentre { get; set; }
        public virtual int? StatementOfEmployment { get; set; }
        public virtual int? LaunchPensionCentre { get; set; }
        public virtual int? ImportPensionData { get; set; }
        public virtual int? PensionAssessment { get; set; }
        public virtual int? SendPensionData { get; set; }
        public virtual int? SendPensionPayments { get; set; }
        public virtual int? SendPensionCorrespondence { get; set; }
        public virtual int? PensionsModuleSettings { get; set; }
        public virtual int? SubmitEYU { get; set; }
        public virtual int? TieredPensionsModuleSettings { get; set; }
        public virtual int? SagePayslips { get; set; }
        public virtual int? GlobalChangesSagePayslips { get; set; }
        public virtual int? ReviewTieredPensions { get; set; }
        public virtual int? SageTimesheets { get; set; }
        /// <summary>
        /// This is the last declared property, matched by the last initializer entry in Clone and
        /// the last Entity.Hash call. A property added after it needs both of those entries as
        /// well.
        /// </summary>
        public virtual int? GlobalChangesSageTimesheets { get; set; }
    }
}
