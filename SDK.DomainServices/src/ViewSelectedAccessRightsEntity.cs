/*
 * Represents one row read from the view_selectedaccessrights source as a mutable entity: a
 * UserName string plus a long run of nullable int columns, each bound to its column by an
 * AccessColumnSource attribute. The entity carries a ViewSelectedAccessRightsIdentifier as its UID
 * and a CompanyIdentifier as its parent; both are created when the object is built, and
 * IdentityType and ParentIdentityType report those same types so callers can build matching
 * identifiers. The constructor seeds ten columns with defaults and leaves every other column null.
 * Validate checks the UID first and then hands the entity to EntityValidator. Clone and
 * GetHashCode both walk the same mapped columns in declaration order and leave out the
 * identifiers, so a new column needs a property, a Clone entry and a hash line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
/// <summary>
/// Selects record from new company to use in AccessRight process
/// </summary>
[AccessTableSource("view_selectedaccessrights")]
[MetadataType(typeof(ViewSelectedAccessRightsEntityMetadata))]
public class ViewSelectedAccessRightsEntity : DomainServices.Interfaces.IDomainEntity, ICloneable
{

	#region Fields, constructor

    /// <summary>
    /// Private store of the UID for this entity
    /// </summary>
    private ViewSelectedAccessRightsIdentifier uid = new ViewSelectedAccessRightsIdentifier();

    /// <summary>
    /// Private store of the parent identifier for this entity
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();

    /// <summary>
    /// Standard constructor to populate defaults
    /// </summary>
    public ViewSelectedAccessRightsEntity()
    {
        // Only the ten assignments in this constructor give defaults; UserName and every column
        // from Payroll onward stay null until they are set or loaded. SecurityClearance starts at
        // 0 rather than null, so a new entity hashes and clones with a real value here.
        this.SecurityClearance = 0;
        // IncludeLowerLevels is the only flag in the first group that starts at 1, unlike the
        // clearance and message flags around it.
        this.IncludeLowerLevels = 1;
        // The three message-suppression flags start at 0, matching SuppressAutoEnrolMessages
        // further down.
        this.SuppressEmployeeMessages = 0;
        this.SuppressProcessMessages = 0;
        this.SuppressOtherMessages = 0;
        // The four period flags (weekly, fortnightly, four-weekly, monthly) all start at 1, so a
        // fresh entity has every period switched on before any row data is applied.
        this.AccessWeekly = 1;
        this.AccessFortnightly = 1;
        this.AccessFourWeekly = 1;
        this.AccessMonthly = 1;
        // Although it sits after the period flags, this suppression flag follows the other
        // Suppress columns and starts at 0.
        this.SuppressAutoEnrolMessages = 0;

    }

	#endregion

    #region Properties

    /// <summary>
    /// The UID for this data 
    /// </summary>
    virtual public IIdentifier UID {
        // Exposes the private field through the interface type; the field starts as a new
        // identifier from its initializer, so it reads non-null unless the setter below has stored
        // null.
        get { return this.uid; }
        // The explicit cast means any IIdentifier that is not a ViewSelectedAccessRightsIdentifier
        // (or a subclass) throws InvalidCastException on assignment. A null value passes the cast
        // and is stored, which is the only way the UID check in Validate can trigger.
        set { this.uid = (ViewSelectedAccessRightsIdentifier)value; }
    }
 
    /// <summary>
    /// Defines the parent of the entity
    /// </summary>
    virtual public IParentIdentifier Parent
    {
        // Returns the CompanyIdentifier created by the field initializer, so readers of Parent
        // never see null from this getter.
        get { return this.parent; }
        set
        {
            // When UID has been cleared to null through its setter, assigning Parent puts a fresh,
            // empty identifier back; a non-null UID is left unchanged.
            if (this.uid == null) 
            {
                this.uid = new ViewSelectedAccessRightsIdentifier();
            }            
        }
    }

    /// <summary>
    /// Returns whether or not the entity has a parent (always true)
    /// </summary>
    virtual public bool HasParent
    {
        // Constant true, consistent with the parent field being created with the object.
        get { return true; }
    }

    /// <summary>
    /// Indicates the type used for identity of the entity
    /// </summary>
    virtual public Type IdentityType
    {
        // Must stay in step with the field type and the cast in the UID setter; a caller building
        // an identifier from this Type gets one the setter accepts.
        get { return typeof(ViewSelectedAccessRightsIdentifier); }
    }

    /// <summary>
    /// Indicates the type used for the identity of the parent of the entity (as defined by
    /// <see cref="HasParent" /> property)
    /// </summary>
    virtual public Type ParentIdentityType
    {
        // Names the same CompanyIdentifier type the parent field is created with.
        get { return typeof(CompanyIdentifier); }
    }

	#endregion

	#region Validation

	/// <summary>
    /// Returns the validation results of the entity for an insert or update
    /// </summary>
    /// <returns>the validation failures found for the entity</returns>
    virtual public System.Collections.Generic.IEnumerable<DomainServices.Interfaces.IValidationResult> Validate(DomainServices.Interfaces.IEntityValidationContext validationContext)
    {
        // Because the method uses yield return, neither check runs until the caller enumerates the
        // returned sequence, and each new enumeration runs both checks again. A null UID produces
        // one result and enumeration continues into the validator results instead of stopping.
        if (this.UID == null)
        {
            // The result names the UID member, carries the null value itself, and attaches the
            // current Parent so the failure can be related to its company.
            yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
        }

        // Attribute- and metadata-driven checks come after the UID result, so a null UID always
        // reports first. The loop variable is typed ValidationResult, so each item EntityValidator
        // yields is explicitly converted to that class as the sequence is read.
        foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            yield return result;


    }

	#endregion

    #region Mapped fields

	/// <summary>
	/// MinimumLength of 1 makes a zero-length name fail wherever this attribute is evaluated;
	/// StringLengthAttribute treats null as valid, so a null UserName is not rejected by this
	/// attribute.
	/// </summary>
	[StringLength(-1, MinimumLength=1, ErrorMessage="")]
	[AccessColumnSource("UserName")]
	virtual public string UserName { get; set; }

	/// <summary>
	/// Nullable like every other column here; after construction it holds 0, but Clone copies a
	/// null from the source over that default.
	/// </summary>
	[AccessColumnSource("SecurityClearance")]
	virtual public int? SecurityClearance { get; set; }

	/// <summary>
	/// Starts at 1 from the constructor; a loaded row can still replace it with null.
	/// </summary>
	[AccessColumnSource("IncludeLowerLevels")]
	virtual public int? IncludeLowerLevels { get; set; }

	/// <summary>
	/// This and the next two columns start at 0 from the constructor.
	/// </summary>
	[AccessColumnSource("SuppressEmployeeMessages")]
	virtual public int? SuppressEmployeeMessages { get; set; }

	[AccessColumnSource("SuppressProcessMessages")]
	virtual public int? SuppressProcessMessages { get; set; }

	[AccessColumnSource("SuppressOtherMessages")]
	virtual public int? SuppressOtherMessages { get; set; }

	/// <summary>
	/// This column and the three after it start at 1 from the constructor.
	/// </summary>
	[AccessColumnSource("AccessWeekly")]
	virtual public int? AccessWeekly { get; set; }

	[AccessColumnSource("AccessFortnightly")]
	virtual public int? AccessFortnightly { get; set; }

	[AccessColumnSource("AccessFourWeekly")]
	virtual public int? AccessFourWeekly { get; set; }

	[AccessColumnSource("AccessMonthly")]
	virtual public int? AccessMonthly { get; set; }

	/// <summary>
	/// Last of the ten defaulted columns; it starts at 0.
	/// </summary>
	[AccessColumnSource("SuppressAutoEnrolMessages")]
	virtual public int? SuppressAutoEnrolMessages { get; set; }

	/// <summary>
	/// From here on no column has a constructor default, so each reads null on a new entity until
	/// data is assigned.
	/// </summary>
	[AccessColumnSource("Payroll")]
	virtual public int? Payroll { get; set; }

	[AccessColumnSource("ResetPayments")]
	virtual public int? ResetPayments { get; set; }

	[AccessColumnSource("TimeSheetEntry")]
	virtual public int? TimeSheetEntry { get; set; }

	[AccessColumnSource("EnterPayments")]
	virtual public int? EnterPayments { get; set; }

	[AccessColumnSource("UpdateRecords")]
	virtual public int? UpdateRecords { get; set; }

	[AccessColumnSource("NominalLink")]
	virtual public int? NominalLink { get; set; }

	/// <summary>
	/// Employee and the EmployeeDetails and EmployeePersonnel columns below are independent
	/// properties; nothing in this class derives a sub-entry from its group column or the reverse.
	/// </summary>
	[AccessColumnSource("Employee")]
	virtual public int? Employee { get; set; }

	/// <summary>
	/// EmployeeDetails is stored separately from its EmployeeDetails* entries; setting it does not
	/// touch them.
	/// </summary>
	[AccessColumnSource("EmployeeDetails")]
	virtual public int? EmployeeDetails { get; set; }

	[AccessColumnSource("EmployeeDetailsPersonal")]
	virtual public int? EmployeeDetailsPersonal { get; set; }

	[AccessColumnSource("EmployeeDetailsEmployment")]
	virtual public int? EmployeeDetailsEmployment { get; set; }

	[AccessColumnSource("EmployeeDetailsAbsence")]
	virtual public int? EmployeeDetailsAbsence { get; set; }

	[AccessColumnSource("EmployeeDetailsCarsFuel")]
	virtual public int? EmployeeDetailsCarsFuel { get; set; }

	[AccessColumnSource("EmployeeDetailsBanking")]
	virtual public int? EmployeeDetailsBanking { get; set; }

	[AccessColumnSource("EmployeeDetailsAnalysis")]
	virtual public int? EmployeeDetailsAnalysis { get; set; }

	[AccessColumnSource("EmployeeDetailsHistory")]
	virtual public int? EmployeeDetailsHistory { get; set; }

	[AccessColumnSource("EmployeeDetailsDocumentStorage")]
	virtual public int? EmployeeDetailsDocumentStorage { get; set; }

	[AccessColumnSource("EmployeeWizard")]
	virtual public int? EmployeeWizard { get; set; }

	[AccessColumnSource("NewEmployee")]
	virtual public int? NewEmployee { get; set; }

	/// <summary>
	/// The three EmployeePersonnel* columns that follow are stored and cloned on their own, apart
	/// from this column.
	/// </summary>
	[AccessColumnSource("EmployeePersonnel")]
	virtual public int? EmployeePersonnel { get; set; }

	[AccessColumnSource("EmployeePersonnelAppraisal")]
	virtual public int? EmployeePersonnelAppraisal { get; set; }

	[AccessColumnSource("EmployeePersonnelDisciplinary")]
	virtual public int? EmployeePersonnelDisciplinary { get; set; }

	[AccessColumnSource("EmployeePersonnelJob")]
	virtual public int? EmployeePersonnelJob { get; set; }

	[AccessColumnSource("EmployeeYTDValues")]
	virtual public int? EmployeeYTDValues { get; set; }

	[AccessColumnSource("EmployeeP45Information")]
	virtual public int? EmployeeP45Information { get; set; }

	[AccessColumnSource("EmployeeLeaver")]
	virtual public int? EmployeeLeaver { get; set; }

	[AccessColumnSource("DeleteEmployee")]
	virtual public int? DeleteEmployee { get; set; }

	/// <summary>
	/// Company and the CompanySettings* columns are likewise separate nullable values with no link
	/// enforced between them here.
	/// </summary>
	[AccessColumnSource("Company")]
	virtual public int? Company { get; set; }

	/// <summary>
	/// Ten CompanySettings* columns follow; each is copied and hashed on its own line in Clone and
	/// GetHashCode.
	/// </summary>
	[AccessColumnSource("CompanySettings")]
	virtual public int? CompanySettings { get; set; }

	[AccessColumnSource("CompanySettingsDetails")]
	virtual public int? CompanySettingsDetails { get; set; }

	[AccessColumnSource("CompanySettingsBank")]
	virtual public int? CompanySettingsBank { get; set; }

	[AccessColumnSource("CompanySettingsCoinage")]
	virtual public int? CompanySettingsCoinage { get; set; }

	[AccessColumnSource("CompanySettingsAbsence")]
	virtual public int? CompanySettingsAbsence { get; set; }

	[AccessColumnSource("CompanySettingsAnalysis")]
	virtual public int? CompanySettingsAnalysis { get; set; }

	[AccessColumnSource("CompanySettingsTaxFunding")]
	virtual public int? CompanySettingsTaxFunding { get; set; }

	[AccessColumnSource("CompanySettingsStatutoryFunding")]
	virtual public int? CompanySettingsStatutoryFunding { get; set; }

	[AccessColumnSource("CompanySettingsHMRCPayments")]
	virtual public int? CompanySettingsHMRCPayments { get; set; }

	[AccessColumnSource("CompanySettingsDocumentStorage")]
	virtual public int? CompanySettingsDocumentStorage { get; set; }

	/// <summary>
	/// The columns from here to DeleteCompany are plain nullable values with no default and no
	/// validation rule in this class.
	/// </summary>
	[AccessColumnSource("PensionSchemes")]
	virtual public int? PensionSchemes { get; set; }

	[AccessColumnSource("CompanyHolidays")]
	virtual public int? CompanyHolidays { get; set; }

	[AccessColumnSource("PayElements")]
	virtual public int? PayElements { get; set; }

	[AccessColumnSource("VarianceSettings")]
	virtual public int? VarianceSettings { get; set; }

	[AccessColumnSource("GovernmentLegislation")]
	virtual public int? GovernmentLegislation { get; set; }

	[AccessColumnSource("NominalSettings")]
	virtual public int? NominalSettings { get; set; }

	[AccessColumnSource("SalaryReview")]
	virtual public int? SalaryReview { get; set; }

	[AccessColumnSource("HistoricalData")]
	virtual public int? HistoricalData { get; set; }

	[AccessColumnSource("MultiCompanyTasks")]
	virtual public int? MultiCompanyTasks { get; set; }

	[AccessColumnSource("AuditTrailSettings")]
	virtual public int? AuditTrailSettings { get; set; }

	[AccessColumnSource("NewCompany")]
	virtual public int? NewCompany { get; set; }

	[AccessColumnSource("DeleteCompany")]
	virtual public int? DeleteCompany { get; set; }

	/// <summary>
	/// The attribute carries the exact column name, so the property can use a different
	/// capitalisation; the mapping follows the attribute string, not the property name.
	/// </summary>
	[AccessColumnSource("eSubmissions")]
	virtual public int? ESubmissions { get; set; }

	[AccessColumnSource("eSubmissionSettings")]
	virtual public int? ESubmissionSettings { get; set; }

	[AccessColumnSource("IRSecureMailbox")]
	virtual public int? IRSecureMailbox { get; set; }

	[AccessColumnSource("CollectorOfTaxes")]
	virtual public int? CollectorOfTaxes { get; set; }

	/// <summary>
	/// As with the eSubmissions column, the lower-case column name is kept in the attribute while
	/// the property is capitalised.
	/// </summary>
	[AccessColumnSource("eBanking")]
	virtual public int? EBanking { get; set; }

	[AccessColumnSource("YearEnd")]
	virtual public int? YearEnd { get; set; }

	/// <summary>
	/// Backup, Restore and the View*Log columns after them have no defaults and are compared only
	/// through the hash and Clone lists.
	/// </summary>
	[AccessColumnSource("Backup")]
	virtual public int? Backup { get; set; }

	[AccessColumnSource("Restore")]
	virtual public int? Restore { get; set; }

	[AccessColumnSource("ViewBackupRestoreLog")]
	virtual public int? ViewBackupRestoreLog { get; set; }

	[AccessColumnSource("ViewAuditTrail")]
	virtual public int? ViewAuditTrail { get; set; }

	[AccessColumnSource("ViewMailboxLog")]
	virtual public int? ViewMailboxLog { get; set; }

	[AccessColumnSource("ViewRollbackLog")]
	virtual public int? ViewRollbackLog { get; set; }

	[AccessColumnSource("RelocateData")]
	virtual public int? RelocateData { get; set; }

	/// <summary>
	/// The import and export columns that follow start null on a new entity.
	/// </summary>
	[AccessColumnSource("DataImport")]
	virtual public int? DataImport { get; set; }

	[AccessColumnSource("ImportVallaZoData")]
	virtual public int? ImportVallaZoData { get; set; }

	[AccessColumnSource("ImportSagePersonnelData")]
	virtual public int? ImportSagePersonnelData { get; set; }

	[AccessColumnSource("DataExport")]
	virtual public int? DataExport { get; set; }

	[AccessColumnSource("ExportPayrollData")]
	virtual public int? ExportPayrollData { get; set; }

	[AccessColumnSource("ExportHMRCComplianceData")]
	virtual public int? ExportHMRCComplianceData { get; set; }

	/// <summary>
	/// The messaging and mail-merge columns that follow are plain nullable values like the rest.
	/// </summary>
	[AccessColumnSource("MSIntegration")]
	virtual public int? MSIntegration { get; set; }

	[AccessColumnSource("SendMessageToMailRecipient")]
	virtual public int? SendMessageToMailRecipient { get; set; }

	[AccessColumnSource("SendEmployeesToMSExcel")]
	virtual public int? SendEmployeesToMSExcel { get; set; }

	[AccessColumnSource("SendToMSOutlook")]
	virtual public int? SendToMSOutlook { get; set; }

	[AccessColumnSource("MSOutllokTasks")]
	virtual public int? MSOutllokTasks { get; set; }

	[AccessColumnSource("MSWordMailMerge")]
	virtual public int? MSWordMailMerge { get; set; }

	/// <summary>
	/// Options and the columns up to ClearHistoricalData have no constructor default.
	/// </summary>
	[AccessColumnSource("Options")]
	virtual public int? Options { get; set; }

	[AccessColumnSource("ClearP46CarFlags")]
	virtual public int? ClearP46CarFlags { get; set; }

	[AccessColumnSource("AdvanceHolidayYear")]
	virtual public int? AdvanceHolidayYear { get; set; }

	[AccessColumnSource("ClearHistoricalData")]
	virtual public int? ClearHistoricalData { get; set; }

	/// <summary>
	/// GlobalChanges and the GlobalChanges* columns after it are independent values; the group
	/// column is not derived from them.
	/// </summary>
	[AccessColumnSource("GlobalChanges")]
	virtual public int? GlobalChanges { get; set; }

	[AccessColumnSource("GlobalChangesTaxCodes")]
	virtual public int? GlobalChangesTaxCodes { get; set; }

	[AccessColumnSource("GlobalChangesNICategories")]
	virtual public int? GlobalChangesNICategories { get; set; }

	[AccessColumnSource("GlobalChangesPayElements")]
	virtual public int? GlobalChangesPayElements { get; set; }

	[AccessColumnSource("GlobalChangesPayments")]
	virtual public int? GlobalChangesPayments { get; set; }

	[AccessColumnSource("GlobalChangesDeductions")]
	virtual public int? GlobalChangesDeductions { get; set; }

	[AccessColumnSource("GlobalChangesLoans")]
	virtual public int? GlobalChangesLoans { get; set; }

	[AccessColumnSource("GlobalChangesAdvancePay")]
	virtual public int? GlobalChangesAdvancePay { get; set; }

	[AccessColumnSource("GlobalChangesPensions")]
	virtual public int? GlobalChangesPensions { get; set; }

	[AccessColumnSource("GlobalChangesCostCentres")]
	virtual public int? GlobalChangesCostCentres { get; set; }

	[AccessColumnSource("GlobalChangesDepartments")]
	virtual public int? GlobalChangesDepartments { get; set; }

	[AccessColumnSource("GlobalChangesHolidays")]
	virtual public int? GlobalChangesHolidays { get; set; }

	[AccessColumnSource("GlobalChangesHolidaySSPQualifyingDayPatterns")]
	virtual public int? GlobalChangesHolidaySSPQualifyingDayPatterns { get; set; }

	[AccessColumnSource("GlobalChangesAnalysis")]
	virtual public int? GlobalChangesAnalysis { get; set; }

	[AccessColumnSource("GlobalChangesPayslip")]
	virtual public int? GlobalChangesPayslip { get; set; }

	[AccessColumnSource("GlobalChangesAssignEmployeeANew")]
	virtual public int? GlobalChangesAssignEmployeeANew { get; set; }

	[AccessColumnSource("GlobalChangesNettoGross")]
	virtual public int? GlobalChangesNettoGross { get; set; }

	/// <summary>
	/// Rollback through ChangeProgramPassword start null and are not checked by any rule in this
	/// class.
	/// </summary>
	[AccessColumnSource("Rollback")]
	virtual public int? Rollback { get; set; }

	[AccessColumnSource("Recalculate")]
	virtual public int? Recalculate { get; set; }

	[AccessColumnSource("Security")]
	virtual public int? Security { get; set; }

	[AccessColumnSource("UserSettings")]
	virtual public int? UserSettings { get; set; }

	[AccessColumnSource("ChangeProgramPassword")]
	virtual public int? ChangeProgramPassword { get; set; }

	/// <summary>
	/// Reports and the report columns below are separate values, each with its own hash and Clone
	/// entry.
	/// </summary>
	[AccessColumnSource("Reports")]
	virtual public int? Reports { get; set; }

	[AccessColumnSource("PreUpdateReports")]
	virtual public int? PreUpdateReports { get; set; }

	[AccessColumnSource("PostUpdateReports")]
	virtual public int? PostUpdateReports { get; set; }

	[AccessColumnSource("CustomReports")]
	virtual public int? CustomReports { get; set; }

	[AccessColumnSource("P32Report")]
	virtual public int? P32Report { get; set; }

	[AccessColumnSource("P46CarReport")]
	virtual public int? P46CarReport { get; set; }

	[AccessColumnSource("PreUpdateReportFavourites")]
	virtual public int? PreUpdateReportFavourites { get; set; }

	[AccessColumnSource("PostUpdateReportFavourites")]
	virtual public int? PostUpdateReportFavourites { get; set; }

	[AccessColumnSource("UpgradeProgram")]
	virtual public int? UpgradeProgram { get; set; }

	[AccessColumnSource("Reminders")]
	virtual public int? Reminders { get; set; }

	[AccessColumnSource("CheckData")]
	virtual public int? CheckData { get; set; }

	[AccessColumnSource("DashBoardView")]
	virtual public int? DashBoardView { get; set; }

	[AccessColumnSource("EmployeeDetailsTerms")]
	virtual public int? EmployeeDetailsTerms { get; set; }

	/// <summary>
	/// Another column whose attribute keeps a lower-case name different from the property name.
	/// </summary>
	[AccessColumnSource("eSubmissionLog")]
	virtual public int? ESubmissionLog { get; set; }

	[AccessColumnSource("CsaDeoScheduleExport")]
	virtual public int? CsaDeoScheduleExport { get; set; }

	[AccessColumnSource("ViewCsaDeoScheduleExportLog")]
	virtual public int? ViewCsaDeoScheduleExportLog { get; set; }

	/// <summary>
	/// The four Submit* columns that start here have no defaults; SubmitEYU further down is stored
	/// separately.
	/// </summary>
	[AccessColumnSource("SubmitFPS")]
	virtual public int? SubmitFPS { get; set; }

	[AccessColumnSource("SubmitEPS")]
	virtual public int? SubmitEPS { get; set; }

	[AccessColumnSource("SubmitEAS")]
	virtual public int? SubmitEAS { get; set; }

	[AccessColumnSource("SubmitNVR")]
	virtual public int? SubmitNVR { get; set; }

	[AccessColumnSource("LaunchRTICentre")]
	virtual public int? LaunchRTICentre { get; set; }

	[AccessColumnSource("StatementOfEmployment")]
	virtual public int? StatementOfEmployment { get; set; }

	/// <summary>
	/// The pension columns from here through TieredPensionsModuleSettings start null on a new
	/// entity.
	/// </summary>
	[AccessColumnSource("LaunchPensionCentre")]
	virtual public int? LaunchPensionCentre { get; set; }

	[AccessColumnSource("ImportPensionData")]
	virtual public int? ImportPensionData { get; set; }

	[AccessColumnSource("PensionAssessment")]
	virtual public int? PensionAssessment { get; set; }

	[AccessColumnSource("SendPensionData")]
	virtual public int? SendPensionData { get; set; }

	[AccessColumnSource("SendPensionPayments")]
	virtual public int? SendPensionPayments { get; set; }

	[AccessColumnSource("SendPensionCorrespondence")]
	virtual public int? SendPensionCorrespondence { get; set; }

	[AccessColumnSource("PensionsModuleSettings")]
	virtual public int? PensionsModuleSettings { get; set; }

	[AccessColumnSource("SubmitEYU")]
	virtual public int? SubmitEYU { get; set; }

	[AccessColumnSource("TieredPensionsModuleSettings")]
	virtual public int? TieredPensionsModuleSettings { get; set; }

	/// <summary>
	/// The payslip and timesheet columns, including their GlobalChanges* companions, close the
	/// mapped list.
	/// </summary>
	[AccessColumnSource("SagePayslips")]
	virtual public int? SagePayslips { get; set; }

	[AccessColumnSource("GlobalChangesSagePayslips")]
	virtual public int? GlobalChangesSagePayslips { get; set; }

	[AccessColumnSource("ReviewTieredPensions")]
	virtual public int? ReviewTieredPensions { get; set; }

	[AccessColumnSource("SageTimesheets")]
	virtual public int? SageTimesheets { get; set; }

	/// <summary>
	/// This is the last mapped column, and both the Clone initializer and GetHashCode end with it.
	/// </summary>
	[AccessColumnSource("GlobalChangesSageTimesheets")]
	virtual public int? GlobalChangesSageTimesheets { get; set; }

    #endregion

    /// <summary>
    /// Implements the ICloneable interface
    /// </summary>
    virtual public object Clone()
    {
        // Builds the copy through the public constructor, so the ten defaults are set first and
        // then overwritten by the initializer, including with null when the source holds null.
        // Only UserName and the mapped columns are copied; the copy's UID and Parent come from its
        // own field initializers, so it gets new empty identifiers instead of the source's.
        // Because the method always creates a ViewSelectedAccessRightsEntity, a subclass that does
        // not override Clone gets a copy of this base type. int? values and the string are copied
        // by value or reference as the language does for those types.
        return new ViewSelectedAccessRightsEntity() { UserName = this.UserName, SecurityClearance = this.SecurityClearance, IncludeLowerLevels = this.IncludeLowerLevels, SuppressEmployeeMessages = this.SuppressEmployeeMessages, SuppressProcessMessages = this.SuppressProcessMessages, SuppressOtherMessages = this.SuppressOtherMessages, AccessWeekly = this.AccessWeekly, AccessFortnightly = this.AccessFortnightly, AccessFourWeekly = this.AccessFourWeekly, AccessMonthly = this.AccessMonthly, SuppressAutoEnrolMessages = this.SuppressAutoEnrolMessages, Payroll = this.Payroll, ResetPayments = this.ResetPayments, TimeSheetEntry = this.TimeSheetEntry, EnterPayments = this.EnterPayments, UpdateRecords = this.UpdateRecords, NominalLink = this.NominalLink, Employee = this.Employee, EmployeeDetails = this.EmployeeDetails, EmployeeDetailsPersonal = this.EmployeeDetailsPersonal, EmployeeDetailsEmployment = this.EmployeeDetailsEmployment, EmployeeDetailsAbsence = this.EmployeeDetailsAbsence, EmployeeDetailsCarsFuel = this.EmployeeDetailsCarsFuel, EmployeeDetailsBanking = this.EmployeeDetailsBanking, EmployeeDetailsAnalysis = this.EmployeeDetailsAnalysis, EmployeeDetailsHistory = this.EmployeeDetailsHistory, EmployeeDetailsDocumentStorage = this.EmployeeDetailsDocumentStorage, EmployeeWizard = this.EmployeeWizard, NewEmployee = this.NewEmployee, EmployeePersonnel = this.EmployeePersonnel, EmployeePersonnelAppraisal = this.EmployeePersonnelAppraisal, EmployeePersonnelDisciplinary = this.EmployeePersonnelDisciplinary, EmployeePersonnelJob = this.EmployeePersonnelJob, EmployeeYTDValues = this.EmployeeYTDValues, EmployeeP45Information = this.EmployeeP45Information, EmployeeLeaver = this.EmployeeLeaver, DeleteEmployee = this.DeleteEmployee, Company = this.Company, CompanySettings = this.CompanySettings, CompanySettingsDetails = this.CompanySettingsDetails, CompanySettingsBank = this.CompanySettingsBank, CompanySettingsCoinage = this.CompanySettingsCoinage, CompanySettingsAbsence = this.CompanySettingsAbsence, CompanySettingsAnalysis = this.CompanySettingsAnalysis, CompanySettingsTaxFunding = this.CompanySettingsTaxFunding, CompanySettingsStatutoryFunding = this.CompanySettingsStatutoryFunding, CompanySettingsHMRCPayments = this.CompanySettingsHMRCPayments, CompanySettingsDocumentStorage = this.CompanySettingsDocumentStorage, PensionSchemes = this.PensionSchemes, CompanyHolidays = this.CompanyHolidays, PayElements = this.PayElements, VarianceSettings = this.VarianceSettings, GovernmentLegislation = this.GovernmentLegislation, NominalSettings = this.NominalSettings, SalaryReview = this.SalaryReview, HistoricalData = this.HistoricalData, MultiCompanyTasks = this.MultiCompanyTasks, AuditTrailSettings = this.AuditTrailSettings, NewCompany = this.NewCompany, DeleteCompany = this.DeleteCompany, ESubmissions = this.ESubmissions, ESubmissionSettings = this.ESubmissionSettings, IRSecureMailbox = this.IRSecureMailbox, CollectorOfTaxes = this.CollectorOfTaxes, EBanking = this.EBanking, YearEnd = this.YearEnd, Backup = this.Backup, Restore = this.Restore, ViewBackupRestoreLog = this.ViewBackupRestoreLog, ViewAuditTrail = this.ViewAuditTrail, ViewMailboxLog = this.ViewMailboxLog, ViewRollbackLog = this.ViewRollbackLog, RelocateData = this.RelocateData, DataImport = this.DataImport, ImportVallaZoData = this.ImportVallaZoData, ImportSagePersonnelData = this.ImportSagePersonnelData, DataExport = this.DataExport, ExportPayrollData = this.ExportPayrollData, ExportHMRCComplianceData = this.ExportHMRCComplianceData, MSIntegration = this.MSIntegration, SendMessageToMailRecipient = this.SendMessageToMailRecipient, SendEmployeesToMSExcel = this.SendEmployeesToMSExcel, SendToMSOutlook = this.SendToMSOutlook, MSOutllokTasks = this.MSOutllokTasks, MSWordMailMerge = this.MSWordMailMerge, Options = this.Options, ClearP46CarFlags = this.ClearP46CarFlags, AdvanceHolidayYear = this.AdvanceHolidayYear, ClearHistoricalData = this.ClearHistoricalData, GlobalChanges = this.GlobalChanges, GlobalChangesTaxCodes = this.GlobalChangesTaxCodes, GlobalChangesNICategories = this.GlobalChangesNICategories, GlobalChangesPayElements = this.GlobalChangesPayElements, GlobalChangesPayments = this.GlobalChangesPayments, GlobalChangesDeductions = this.GlobalChangesDeductions, GlobalChangesLoans = this.GlobalChangesLoans, GlobalChangesAdvancePay = this.GlobalChangesAdvancePay, GlobalChangesPensions = this.GlobalChangesPensions, GlobalChangesCostCentres = this.GlobalChangesCostCentres, GlobalChangesDepartments = this.GlobalChangesDepartments, GlobalChangesHolidays = this.GlobalChangesHolidays, GlobalChangesHolidaySSPQualifyingDayPatterns = this.GlobalChangesHolidaySSPQualifyingDayPatterns, GlobalChangesAnalysis = this.GlobalChangesAnalysis, GlobalChangesPayslip = this.GlobalChangesPayslip, GlobalChangesAssignEmployeeANew = this.GlobalChangesAssignEmployeeANew, GlobalChangesNettoGross = this.GlobalChangesNettoGross, Rollback = this.Rollback, Recalculate = this.Recalculate, Security = this.Security, UserSettings = this.UserSettings, ChangeProgramPassword = this.ChangeProgramPassword, Reports = this.Reports, PreUpdateReports = this.PreUpdateReports, PostUpdateReports = this.PostUpdateReports, CustomReports = this.CustomReports, P32Report = this.P32Report, P46CarReport = this.P46CarReport, PreUpdateReportFavourites = this.PreUpdateReportFavourites, PostUpdateReportFavourites = this.PostUpdateReportFavourites, UpgradeProgram = this.UpgradeProgram, Reminders = this.Reminders, CheckData = this.CheckData, DashBoardView = this.DashBoardView, EmployeeDetailsTerms = this.EmployeeDetailsTerms, ESubmissionLog = this.ESubmissionLog, CsaDeoScheduleExport = this.CsaDeoScheduleExport, ViewCsaDeoScheduleExportLog = this.ViewCsaDeoScheduleExportLog, SubmitFPS = this.SubmitFPS, SubmitEPS = this.SubmitEPS, SubmitEAS = this.SubmitEAS, SubmitNVR = this.SubmitNVR, LaunchRTICentre = this.LaunchRTICentre, StatementOfEmployment = this.StatementOfEmployment, LaunchPensionCentre = this.LaunchPensionCentre, ImportPensionData = this.ImportPensionData, PensionAssessment = this.PensionAssessment, SendPensionData = this.SendPensionData, SendPensionPayments = this.SendPensionPayments, SendPensionCorrespondence = this.SendPensionCorrespondence, PensionsModuleSettings = this.PensionsModuleSettings, SubmitEYU = this.SubmitEYU, TieredPensionsModuleSettings = this.TieredPensionsModuleSettings, SagePayslips = this.SagePayslips, GlobalChangesSagePayslips = this.GlobalChangesSagePayslips, ReviewTieredPensions = this.ReviewTieredPensions, SageTimesheets = this.SageTimesheets, GlobalChangesSageTimesheets = this.GlobalChangesSageTimesheets };

    }

    /// <summary>
    /// Override of the standard method that combines the hashes of all mapped fields
    /// </summary>
    public override int GetHashCode()
    {
        // The running value starts at 37 and is passed by ref so Entity.Hash can fold each field
        // into it in turn.
        int hash = 37;
        // UserName is folded in first, then each column in the same order as the property
        // declarations and the Clone initializer.
        Entity.Hash(ref hash, this.UserName);
        // The ten defaulted columns come next, so two new entities with nothing else set feed the
        // same values into the hash.
        Entity.Hash(ref hash, this.SecurityClearance);
        Entity.Hash(ref hash, this.IncludeLowerLevels);
        Entity.Hash(ref hash, this.SuppressEmployeeMessages);
        Entity.Hash(ref hash, this.SuppressProcessMessages);
        Entity.Hash(ref hash, this.SuppressOtherMessages);
        Entity.Hash(ref hash, this.AccessWeekly);
        Entity.Hash(ref hash, this.AccessFortnightly);
        Entity.Hash(ref hash, this.AccessFourWeekly);
        Entity.Hash(ref hash, this.AccessMonthly);
        Entity.Hash(ref hash, this.SuppressAutoEnrolMessages);
        // From Payroll on, a new entity passes null for each of these fields.
        Entity.Hash(ref hash, this.Payroll);
        Entity.Hash(ref hash, this.ResetPayments);
        Entity.Hash(ref hash, this.TimeSheetEntry);
        Entity.Hash(ref hash, this.EnterPayments);
        Entity.Hash(ref hash, this.UpdateRecords);
        Entity.Hash(ref hash, this.NominalLink);
        Entity.Hash(ref hash, this.Employee);
        Entity.Hash(ref hash, this.EmployeeDetails);
        Entity.Hash(ref hash, this.EmployeeDetailsPersonal);
        Entity.Hash(ref hash, this.EmployeeDetailsEmployment);
        Entity.Hash(ref hash, this.EmployeeDetailsAbsence);
        Entity.Hash(ref hash, this.EmployeeDetailsCarsFuel);
        Entity.Hash(ref hash, this.EmployeeDetailsBanking);
        Entity.Hash(ref hash, this.EmployeeDetailsAnalysis);
        Entity.Hash(ref hash, this.EmployeeDetailsHistory);
        Entity.Hash(ref hash, this.EmployeeDetailsDocumentStorage);
        Entity.Hash(ref hash, this.EmployeeWizard);
        Entity.Hash(ref hash, this.NewEmployee);
        Entity.Hash(ref hash, this.EmployeePersonnel);
        Entity.Hash(ref hash, this.EmployeePersonnelAppraisal);
        Entity.Hash(ref hash, this.EmployeePersonnelDisciplinary);
        Entity.Hash(ref hash, this.EmployeePersonnelJob);
        Entity.Hash(ref hash, this.EmployeeYTDValues);
        Entity.Hash(ref hash, this.EmployeeP45Information);
        Entity.Hash(ref hash, this.EmployeeLeaver);
        Entity.Hash(ref hash, this.DeleteEmployee);
        // The company group is folded in declaration order, like every other group.
        Entity.Hash(ref hash, this.Company);
        Entity.Hash(ref hash, this.CompanySettings);
        Entity.Hash(ref hash, this.CompanySettingsDetails);
        Entity.Hash(ref hash, this.CompanySettingsBank);
        Entity.Hash(ref hash, this.CompanySettingsCoinage);
        Entity.Hash(ref hash, this.CompanySettingsAbsence);
        Entity.Hash(ref hash, this.CompanySettingsAnalysis);
        Entity.Hash(ref hash, this.CompanySettingsTaxFunding);
        Entity.Hash(ref hash, this.CompanySettingsStatutoryFunding);
        Entity.Hash(ref hash, this.CompanySettingsHMRCPayments);
        Entity.Hash(ref hash, this.CompanySettingsDocumentStorage);
        Entity.Hash(ref hash, this.PensionSchemes);
        Entity.Hash(ref hash, this.CompanyHolidays);
        Entity.Hash(ref hash, this.PayElements);
        Entity.Hash(ref hash, this.VarianceSettings);
        Entity.Hash(ref hash, this.GovernmentLegislation);
        Entity.Hash(ref hash, this.NominalSettings);
        Entity.Hash(ref hash, this.SalaryReview);
        Entity.Hash(ref hash, this.HistoricalData);
        Entity.Hash(ref hash, this.MultiCompanyTasks);
        Entity.Hash(ref hash, this.AuditTrailSettings);
        Entity.Hash(ref hash, this.NewCompany);
        Entity.Hash(ref hash, this.DeleteCompany);
        Entity.Hash(ref hash, this.ESubmissions);
        Entity.Hash(ref hash, this.ESubmissionSettings);
        Entity.Hash(ref hash, this.IRSecureMailbox);
        Entity.Hash(ref hash, this.CollectorOfTaxes);
        Entity.Hash(ref hash, this.EBanking);
        Entity.Hash(ref hash, this.YearEnd);
        Entity.Hash(ref hash, this.Backup);
        Entity.Hash(ref hash, this.Restore);
        Entity.Hash(ref hash, this.ViewBackupRestoreLog);
        Entity.Hash(ref hash, this.ViewAuditTrail);
        Entity.Hash(ref hash, this.ViewMailboxLog);
        Entity.Hash(ref hash, this.ViewRollbackLog);
        Entity.Hash(ref hash, this.RelocateData);
        Entity.Hash(ref hash, this.DataImport);
        Entity.Hash(ref hash, this.ImportVallaZoData);
        Entity.Hash(ref hash, this.ImportSagePersonnelData);
        Entity.Hash(ref hash, this.DataExport);
        Entity.Hash(ref hash, this.ExportPayrollData);
        Entity.Hash(ref hash, this.ExportHMRCComplianceData);
        Entity.Hash(ref hash, this.MSIntegration);
        Entity.Hash(ref hash, this.SendMessageToMailRecipient);
        Entity.Hash(ref hash, this.SendEmployeesToMSExcel);
        Entity.Hash(ref hash, this.SendToMSOutlook);
        Entity.Hash(ref hash, this.MSOutllokTasks);
        Entity.Hash(ref hash, this.MSWordMailMerge);
        // Options and the columns after it continue the declaration order without gaps.
        Entity.Hash(ref hash, this.Options);
        Entity.Hash(ref hash, this.ClearP46CarFlags);
        Entity.Hash(ref hash, this.AdvanceHolidayYear);
        Entity.Hash(ref hash, this.ClearHistoricalData);
        Entity.Hash(ref hash, this.GlobalChanges);
        Entity.Hash(ref hash, this.GlobalChangesTaxCodes);
        Entity.Hash(ref hash, this.GlobalChangesNICategories);
        Entity.Hash(ref hash, this.GlobalChangesPayElements);
        Entity.Hash(ref hash, this.GlobalChangesPayments);
        Entity.Hash(ref hash, this.GlobalChangesDeductions);
        Entity.Hash(ref hash, this.GlobalChangesLoans);
        Entity.Hash(ref hash, this.GlobalChangesAdvancePay);
        Entity.Hash(ref hash, this.GlobalChangesPensions);
        Entity.Hash(ref hash, this.GlobalChangesCostCentres);
        Entity.Hash(ref hash, this.GlobalChangesDepartments);
        Entity.Hash(ref hash, this.GlobalChangesHolidays);
        Entity.Hash(ref hash, this.GlobalChangesHolidaySSPQualifyingDayPatterns);
        Entity.Hash(ref hash, this.GlobalChangesAnalysis);
        Entity.Hash(ref hash, this.GlobalChangesPayslip);
        Entity.Hash(ref hash, this.GlobalChangesAssignEmployeeANew);
        Entity.Hash(ref hash, this.GlobalChangesNettoGross);
        Entity.Hash(ref hash, this.Rollback);
        Entity.Hash(ref hash, this.Recalculate);
        Entity.Hash(ref hash, this.Security);
        Entity.Hash(ref hash, this.UserSettings);
        Entity.Hash(ref hash, this.ChangeProgramPassword);
        Entity.Hash(ref hash, this.Reports);
        Entity.Hash(ref hash, this.PreUpdateReports);
        Entity.Hash(ref hash, this.PostUpdateReports);
        Entity.Hash(ref hash, this.CustomReports);
        Entity.Hash(ref hash, this.P32Report);
        Entity.Hash(ref hash, this.P46CarReport);
        Entity.Hash(ref hash, this.PreUpdateReportFavourites);
        Entity.Hash(ref hash, this.PostUpdateReportFavourites);
        Entity.Hash(ref hash, this.UpgradeProgram);
        Entity.Hash(ref hash, this.Reminders);
        Entity.Hash(ref hash, this.CheckData);
        Entity.Hash(ref hash, this.DashBoardView);
        Entity.Hash(ref hash, this.EmployeeDetailsTerms);
        Entity.Hash(ref hash, this.ESubmissionLog);
        Entity.Hash(ref hash, this.CsaDeoScheduleExport);
        Entity.Hash(ref hash, this.ViewCsaDeoScheduleExportLog);
        Entity.Hash(ref hash, this.SubmitFPS);
        Entity.Hash(ref hash, this.SubmitEPS);
        Entity.Hash(ref hash, this.SubmitEAS);
        Entity.Hash(ref hash, this.SubmitNVR);
        Entity.Hash(ref hash, this.LaunchRTICentre);
        Entity.Hash(ref hash, this.StatementOfEmployment);
        Entity.Hash(ref hash, this.LaunchPensionCentre);
        Entity.Hash(ref hash, this.ImportPensionData);
        Entity.Hash(ref hash, this.PensionAssessment);
        Entity.Hash(ref hash, this.SendPensionData);
        Entity.Hash(ref hash, this.SendPensionPayments);
        Entity.Hash(ref hash, this.SendPensionCorrespondence);
        Entity.Hash(ref hash, this.PensionsModuleSettings);
        Entity.Hash(ref hash, this.SubmitEYU);
        Entity.Hash(ref hash, this.TieredPensionsModuleSettings);
        Entity.Hash(ref hash, this.SagePayslips);
        Entity.Hash(ref hash, this.GlobalChangesSagePayslips);
        Entity.Hash(ref hash, this.ReviewTieredPensions);
        Entity.Hash(ref hash, this.SageTimesheets);
        // The last field passed in, so the list here, in Clone and in the properties ends on the
        // same column.
        Entity.Hash(ref hash, this.GlobalChangesSageTimesheets);

        // Neither UID nor Parent takes part, so two entities with identical column values but
        // different identifiers return the same number. Every mapped property is settable, so
        // changing one after the entity is placed in a hash-based collection changes the value
        // this method returns for it.
        return hash;
    }


}
}
