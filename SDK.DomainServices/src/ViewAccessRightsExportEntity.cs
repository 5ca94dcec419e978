/*
 * Holds one record made of a user name and many nullable integer settings, tied by attributes to
 * the view_accessrightsexport source, and fits it into the domain entity contract through
 * identity, parent and validation members. The first partial declaration supplies the identifier
 * fields and Validate, which lazily yields a UID check followed by whatever EntityValidator
 * reports for this type. The second supplies a constructor that seeds ten of the integer
 * properties with 0 or 1, the properties themselves, a Clone that copies every property in the
 * Properties region into a fresh instance, and a GetHashCode that folds those same properties, in
 * declaration order, into a running value seeded with 37. Identity is kept apart from the data:
 * neither Clone nor GetHashCode touches uid or parent, so a clone gets new identifier objects from
 * the field initializers.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	/// <summary>
	/// Domain Entity Type.
	/// </summary>
	[AccessTableSource( "view_accessrightsexport" )]
	[MetadataType(typeof( ViewAccessRightsExportEntityMetadata ))]
	public partial class ViewAccessRightsExportEntity : 
		IDomainEntity
	{
		#region IEntity Members

		/// <summary>
		/// UID exposes the private uid field through the IIdentifier interface. The getter returns
		/// the stored object itself, and the setter narrows whatever it receives to
		/// ViewAccessRightsExportIdentifier before storing it.
		/// </summary>
		public virtual IIdentifier UID
		{
			get
			{
				return uid;
			}
			set
			{
				// The explicit cast means this setter accepts only a
				// ViewAccessRightsExportIdentifier or a subtype of it. Passing any other
				// IIdentifier throws InvalidCastException. Passing null succeeds and leaves uid
				// null, which Validate then reports as a failure.
				uid = (ViewAccessRightsExportIdentifier)value;
			}
		}

		/// <summary>
		/// This field is set when the object is created, so a newly constructed entity already has
		/// an identifier object and passes the UID null check in Validate without any setup. That
		/// includes an entity made by Clone.
		/// </summary>
		private ViewAccessRightsExportIdentifier uid = new ViewAccessRightsExportIdentifier();


		/// <summary>
		/// Parent returns the parent field typed as IParentIdentifier. Validate also passes this
		/// value into the UID failure it reports.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return	parent;
			}
			set
			{
				if ( uid == null )
				{
					uid = new ViewAccessRightsExportIdentifier();
				}
			}
		}

		/// <summary>
		/// The field starts as a new CompanyIdentifier, matching the type that ParentIdentityType
		/// reports. The members in this file never assign it again after construction.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();


		/// <summary>
		/// The getter returns true without any condition, which matches the parent field always
		/// being created by its initializer rather than supplied later.
		/// </summary>
		public virtual bool HasParent
		{
			get { return true; }
		}

		/// <summary>
		/// IdentityType and ParentIdentityType give the concrete identifier types without needing
		/// an instance. They name the same types that the uid and parent fields are created with,
		/// so a change to either field's type needs a matching change in these getters.
		/// </summary>
		public virtual Type IdentityType
		{
			get { return typeof( ViewAccessRightsExportIdentifier ); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof( CompanyIdentifier ); }
		}

		/// <summary>
		/// Validate is an iterator, so none of its checks run until the caller enumerates the
		/// result. It yields every problem it finds rather than stopping at the first one. Example:
		/// after UID is set to null, enumerating yields the UID failure first and then each result
		/// from EntityValidator, in the order that call produces them.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate( IEntityValidationContext validationContext )
		{
			#region Validate UID

			// UID reads the uid field. Its initializer gives it a value, so this branch is taken
			// only after null has been assigned through the UID setter.
			if ( UID == null )
			{
				// The failure carries the UID value, which is null at this point, together with
				// Parent. A consumer of the result therefore gets the member name "UID" and the
				// parent identifier, but no offending value.
				yield return new ValidationResult( "This entity must have a UID.", "UID", UID, Parent );
			}

			#endregion Validate UID

			// The shared entity validation for this type runs after the UID check, even when that
			// check has already yielded a failure. The foreach casts each yielded item to
			// ValidationResult before passing it on.
			foreach ( ValidationResult validationResult in EntityValidator.Validate<ViewAccessRightsExportEntity>( this, validationContext ) )
			{
				// Results are passed on one at a time as EntityValidator produces them. An
				// exception thrown inside that call therefore surfaces during enumeration, not at
				// the moment Validate is called.
				yield return validationResult;
			}
		}

		#endregion	IEntity Members
	}

	/// <summary>
	/// Domain Entity Type.
	/// </summary>
	public partial class ViewAccessRightsExportEntity : ICloneable
	{
		#region Constructors (1) 

		/// <summary>
		/// The constructor seeds ten of the nullable integer properties with 0 or 1. Every other
		/// property keeps its default: UserName is null, and properties such as Payroll and Backup
		/// have HasValue false until someone sets them.
		/// </summary>
		public ViewAccessRightsExportEntity()
		{
					SecurityClearance = 0;
					IncludeLowerLevels = 1;
					SuppressEmployeeMessages = 0;
					SuppressProcessMessages = 0;
					SuppressOtherMessages = 0;
					// The four Access properties start at 1 and the Suppress properties at 0. An
					// object initializer runs after this body, so it can replace any of these
					// values, null included. Clone relies on exactly that to overwrite the
					// defaults with the source's values.
					AccessWeekly = 1;
					AccessFortnightly = 1;
					AccessFourWeekly = 1;
					AccessMonthly = 1;
					SuppressAutoEnrolMessages = 0;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// UserName is the only string property and has no constructor default, so it stays null
		/// until assigned. It is also the first value that GetHashCode folds in.
		/// </summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource("UserName")]
		public virtual string UserName { get; set; }
		
		/// <summary>
		/// The integer properties admit null and any Int32 value. Nothing in this class limits them
		/// to 0 and 1, even though the constructor only ever assigns those two values.
		/// </summary>
		[AccessColumnSource("SecurityClearance")]
		public virtual Nullable<Int32> SecurityClearance { get; set; }
		
		/// <summary>
		/// The 1 given to IncludeLowerLevels comes only from the parameterless constructor. Any
		/// later property set or object initializer can replace it, including with null, and
		/// nothing here restores the default.
		/// </summary>
		[AccessColumnSource("IncludeLowerLevels")]
		public virtual Nullable<Int32> IncludeLowerLevels { get; set; }
		
		[AccessColumnSource("SuppressEmployeeMessages")]
		public virtual Nullable<Int32> SuppressEmployeeMessages { get; set; }
		
		[AccessColumnSource("SuppressProcessMessages")]
		public virtual Nullable<Int32> SuppressProcessMessages { get; set; }
		
		[AccessColumnSource("SuppressOtherMessages")]
		public virtual Nullable<Int32> SuppressOtherMessages { get; set; }
		
		/// <summary>
		/// Each of the four Access properties is stored, copied and hashed on its own. Changing one
		/// leaves the other three as they are; nothing keeps them in step.
		/// </summary>
		[AccessColumnSource("AccessWeekly")]
		public virtual Nullable<Int32> AccessWeekly { get; set; }
		
		[AccessColumnSource("AccessFortnightly")]
		public virtual Nullable<Int32> AccessFortnightly { get; set; }
		
		[AccessColumnSource("AccessFourWeekly")]
		public virtual Nullable<Int32> AccessFourWeekly { get; set; }
		
		[AccessColumnSource("AccessMonthly")]
		public virtual Nullable<Int32> AccessMonthly { get; set; }
		
		[AccessColumnSource("SuppressAutoEnrolMessages")]
		public virtual Nullable<Int32> SuppressAutoEnrolMessages { get; set; }
		
		/// <summary>
		/// From Payroll onward the constructor sets no property. Each of these starts null on a new
		/// instance, and it stays null in a clone of a source that never set it.
		/// </summary>
		[AccessColumnSource("Payroll")]
		public virtual Nullable<Int32> Payroll { get; set; }
		
		[AccessColumnSource("ResetPayments")]
		public virtual Nullable<Int32> ResetPayments { get; set; }
		
		[AccessColumnSource("TimeSheetEntry")]
		public virtual Nullable<Int32> TimeSheetEntry { get; set; }
		
		[AccessColumnSource("EnterPayments")]
		public virtual Nullable<Int32> EnterPayments { get; set; }
		
		[AccessColumnSource("UpdateRecords")]
		public virtual Nullable<Int32> UpdateRecords { get; set; }
		
		[AccessColumnSource("NominalLink")]
		public virtual Nullable<Int32> NominalLink { get; set; }
		
		/// <summary>
		/// Each property is paired with an AccessColumnSource string. In this block, as in most of
		/// the class, the string is identical to the property name. Renaming a property therefore
		/// leaves that string unchanged unless it is edited as well.
		/// </summary>
		[AccessColumnSource("Employee")]
		public virtual Nullable<Int32> Employee { get; set; }
		
		[AccessColumnSource("EmployeeDetails")]
		public virtual Nullable<Int32> EmployeeDetails { get; set; }
		
		[AccessColumnSource("EmployeeDetailsPersonal")]
		public virtual Nullable<Int32> EmployeeDetailsPersonal { get; set; }
		
		[AccessColumnSource("EmployeeDetailsEmployment")]
		public virtual Nullable<Int32> EmployeeDetailsEmployment { get; set; }
		
		[AccessColumnSource("EmployeeDetailsAbsence")]
		public virtual Nullable<Int32> EmployeeDetailsAbsence { get; set; }
		
		[AccessColumnSource("EmployeeDetailsCarsFuel")]
		public virtual Nullable<Int32> EmployeeDetailsCarsFuel { get; set; }
		
		[AccessColumnSource("EmployeeDetailsBanking")]
		public virtual Nullable<Int32> EmployeeDetailsBanking { get; set; }
		
		[AccessColumnSource("EmployeeDetailsAnalysis")]
		public virtual Nullable<Int32> EmployeeDetailsAnalysis { get; set; }
		
		[AccessColumnSource("EmployeeDetailsHistory")]
		public virtual Nullable<Int32> EmployeeDetailsHistory { get; set; }
		
		[AccessColumnSource("EmployeeDetailsDocumentStorage")]
		public virtual Nullable<Int32> EmployeeDetailsDocumentStorage { get; set; }
		
		[AccessColumnSource("EmployeeWizard")]
		public virtual Nullable<Int32> EmployeeWizard { get; set; }
		
		[AccessColumnSource("NewEmployee")]
		public virtual Nullable<Int32> NewEmployee { get; set; }
		
		[AccessColumnSource("EmployeePersonnel")]
		public virtual Nullable<Int32> EmployeePersonnel { get; set; }
		
		[AccessColumnSource("EmployeePersonnelAppraisal")]
		public virtual Nullable<Int32> EmployeePersonnelAppraisal { get; set; }
		
		[AccessColumnSource("EmployeePersonnelDisciplinary")]
		public virtual Nullable<Int32> EmployeePersonnelDisciplinary { get; set; }
		
		[AccessColumnSource("EmployeePersonnelJob")]
		public virtual Nullable<Int32> EmployeePersonnelJob { get; set; }
		
		[AccessColumnSource("EmployeeYTDValues")]
		public virtual Nullable<Int32> EmployeeYTDValues { get; set; }
		
		[AccessColumnSource("EmployeeP45Information")]
		public virtual Nullable<Int32> EmployeeP45Information { get; set; }
		
		[AccessColumnSource("EmployeeLeaver")]
		public virtual Nullable<Int32> EmployeeLeaver { get; set; }
		
		[AccessColumnSource("DeleteEmployee")]
		public virtual Nullable<Int32> DeleteEmployee { get; set; }
		
		/// <summary>
		/// The property named Company is a nullable integer like its neighbours. It is not a link
		/// to the parent company identifier, which lives only in the parent field, and setting it
		/// has no effect on Parent.
		/// </summary>
		[AccessColumnSource("Company")]
		public virtual Nullable<Int32> Company { get; set; }
		
		[AccessColumnSource("CompanySettings")]
		public virtual Nullable<Int32> CompanySettings { get; set; }
		
		[AccessColumnSource("CompanySettingsDetails")]
		public virtual Nullable<Int32> CompanySettingsDetails { get; set; }
		
		[AccessColumnSource("CompanySettingsBank")]
		public virtual Nullable<Int32> CompanySettingsBank { get; set; }
		
		[AccessColumnSource("CompanySettingsCoinage")]
		public virtual Nullable<Int32> CompanySettingsCoinage { get; set; }
		
		[AccessColumnSource("CompanySettingsAbsence")]
		public virtual Nullable<Int32> CompanySettingsAbsence { get; set; }
		
		[AccessColumnSource("CompanySettingsAnalysis")]
		public virtual Nullable<Int32> CompanySettingsAnalysis { get; set; }
		
		[AccessColumnSource("CompanySettingsTaxFunding")]
		public virtual Nullable<Int32> CompanySettingsTaxFunding { get; set; }
		
		[AccessColumnSource("CompanySettingsStatutoryFunding")]
		public virtual Nullable<Int32> CompanySettingsStatutoryFunding { get; set; }
		
		[AccessColumnSource("CompanySettingsHMRCPayments")]
		public virtual Nullable<Int32> CompanySettingsHMRCPayments { get; set; }
		
		[AccessColumnSource("CompanySettingsDocumentStorage")]
		public virtual Nullable<Int32> CompanySettingsDocumentStorage { get; set; }
		
		[AccessColumnSource("PensionSchemes")]
		public virtual Nullable<Int32> PensionSchemes { get; set; }
		
		[AccessColumnSource("CompanyHolidays")]
		public virtual Nullable<Int32> CompanyHolidays { get; set; }
		
		[AccessColumnSource("PayElements")]
		public virtual Nullable<Int32> PayElements { get; set; }
		
		[AccessColumnSource("VarianceSettings")]
		public virtual Nullable<Int32> VarianceSettings { get; set; }
		
		[AccessColumnSource("GovernmentLegislation")]
		public virtual Nullable<Int32> GovernmentLegislation { get; set; }
		
		[AccessColumnSource("NominalSettings")]
		public virtual Nullable<Int32> NominalSettings { get; set; }
		
		[AccessColumnSource("SalaryReview")]
		public virtual Nullable<Int32> SalaryReview { get; set; }
		
		[AccessColumnSource("HistoricalData")]
		public virtual Nullable<Int32> HistoricalData { get; set; }
		
		[AccessColumnSource("MultiCompanyTasks")]
		public virtual Nullable<Int32> MultiCompanyTasks { get; set; }
		
		[AccessColumnSource("AuditTrailSettings")]
		public virtual Nullable<Int32> AuditTrailSettings { get; set; }
		
		[AccessColumnSource("NewCompany")]
		public virtual Nullable<Int32> NewCompany { get; set; }
		
		[AccessColumnSource("DeleteCompany")]
		public virtual Nullable<Int32> DeleteCompany { get; set; }
		
		/// <summary>
		/// The property name starts with an uppercase E, but the AccessColumnSource string keeps a
		/// lowercase e. The same split appears for ESubmissionSettings, EBanking and
		/// ESubmissionLog, so any code that matches by the attribute string sees the lowercase
		/// form.
		/// </summary>
		[AccessColumnSource("eSubmissions")]
		public virtual Nullable<Int32> ESubmissions { get; set; }
		
		[AccessColumnSource("eSubmissionSettings")]
		public virtual Nullable<Int32> ESubmissionSettings { get; set; }
		
		[AccessColumnSource("IRSecureMailbox")]
		public virtual Nullable<Int32> IRSecureMailbox { get; set; }
		
		[AccessColumnSource("CollectorOfTaxes")]
		public virtual Nullable<Int32> CollectorOfTaxes { get; set; }
		
		/// <summary>
		/// Like ESubmissions, this property's attribute string begins with a lowercase e while the
		/// property itself does not.
		/// </summary>
		[AccessColumnSource("eBanking")]
		public virtual Nullable<Int32> EBanking { get; set; }
		
		[AccessColumnSource("YearEnd")]
		public virtual Nullable<Int32> YearEnd { get; set; }
		
		[AccessColumnSource("Backup")]
		public virtual Nullable<Int32> Backup { get; set; }
		
		[AccessColumnSource("Restore")]
		public virtual Nullable<Int32> Restore { get; set; }
		
		[AccessColumnSource("ViewBackupRestoreLog")]
		public virtual Nullable<Int32> ViewBackupRestoreLog { get; set; }
		
		[AccessColumnSource("ViewAuditTrail")]
		public virtual Nullable<Int32> ViewAuditTrail { get; set; }
		
		[AccessColumnSource("ViewMailboxLog")]
		public virtual Nullable<Int32> ViewMailboxLog { get; set; }
		
		[AccessColumnSource("ViewRollbackLog")]
		public virtual Nullable<Int32> ViewRollbackLog { get; set; }
		
		[AccessColumnSource("RelocateData")]
		public virtual Nullable<Int32> RelocateData { get; set; }
		
		[AccessColumnSource("DataImport")]
		public virtual Nullable<Int32> DataImport { get; set; }
		
		[AccessColumnSource("ImportVallaZoData")]
		public virtual Nullable<Int32> ImportVallaZoData { get; set; }
		
		[AccessColumnSource("ImportSagePersonnelData")]
		public virtual Nullable<Int32> ImportSagePersonnelData { get; set; }
		
		[AccessColumnSource("DataExport")]
		public virtual Nullable<Int32> DataExport { get; set; }
		
		[AccessColumnSource("ExportPayrollData")]
		public virtual Nullable<Int32> ExportPayrollData { get; set; }
		
		[AccessColumnSource("ExportHMRCComplianceData")]
		public virtual Nullable<Int32> ExportHMRCComplianceData { get; set; }
		
		[AccessColumnSource("MSIntegration")]
		public virtual Nullable<Int32> MSIntegration { get; set; }
		
		[AccessColumnSource("SendMessageToMailRecipient")]
		public virtual Nullable<Int32> SendMessageToMailRecipient { get; set; }
		
		[AccessColumnSource("SendEmployeesToMSExcel")]
		public virtual Nullable<Int32> SendEmployeesToMSExcel { get; set; }
		
		[AccessColumnSource("SendToMSOutlook")]
		public virtual Nullable<Int32> SendToMSOutlook { get; set; }
		
		[AccessColumnSource("MSOutllokTasks")]
		public virtual Nullable<Int32> MSOutllokTasks { get; set; }
		
		[AccessColumnSource("MSWordMailMerge")]
		public virtual Nullable<Int32> MSWordMailMerge { get; set; }
		
		[AccessColumnSource("Options")]
		public virtual Nullable<Int32> Options { get; set; }
		
		[AccessColumnSource("ClearP46CarFlags")]
		public virtual Nullable<Int32> ClearP46CarFlags { get; set; }
		
		[AccessColumnSource("AdvanceHolidayYear")]
		public virtual Nullable<Int32> AdvanceHolidayYear { get; set; }
		
		[AccessColumnSource("ClearHistoricalData")]
		public virtual Nullable<Int32> ClearHistoricalData { get; set; }
		
		/// <summary>
		/// GlobalChanges and the GlobalChanges properties that follow are independent values.
		/// Nothing here derives one from another, so setting GlobalChanges leaves the more specific
		/// ones untouched, and the same holds in the other direction.
		/// </summary>
		[AccessColumnSource("GlobalChanges")]
		public virtual Nullable<Int32> GlobalChanges { get; set; }
		
		[AccessColumnSource("GlobalChangesTaxCodes")]
		public virtual Nullable<Int32> GlobalChangesTaxCodes { get; set; }
		
		[AccessColumnSource("GlobalChangesNICategories")]
		public virtual Nullable<Int32> GlobalChangesNICategories { get; set; }
		
		[AccessColumnSource("GlobalChangesPayElements")]
		public virtual Nullable<Int32> GlobalChangesPayElements { get; set; }
		
		[AccessColumnSource("GlobalChangesPayments")]
		public virtual Nullable<Int32> GlobalChangesPayments { get; set; }
		
		[AccessColumnSource("GlobalChangesDeductions")]
		public virtual Nullable<Int32> GlobalChangesDeductions { get; set; }
		
		[AccessColumnSource("GlobalChangesLoans")]
		public virtual Nullable<Int32> GlobalChangesLoans { get; set; }
		
		[AccessColumnSource("GlobalChangesAdvancePay")]
		public virtual Nullable<Int32> GlobalChangesAdvancePay { get; set; }
		
		[AccessColumnSource("GlobalChangesPensions")]
		public virtual Nullable<Int32> GlobalChangesPensions { get; set; }
		
		[AccessColumnSource("GlobalChangesCostCentres")]
		public virtual Nullable<Int32> GlobalChangesCostCentres { get; set; }
		
		[AccessColumnSource("GlobalChangesDepartments")]
		public virtual Nullable<Int32> GlobalChangesDepartments { get; set; }
		
		[AccessColumnSource("GlobalChangesHolidays")]
		public virtual Nullable<Int32> GlobalChangesHolidays { get; set; }
		
		[AccessColumnSource("GlobalChangesHolidaySSPQualifyingDayPatterns")]
		public virtual Nullable<Int32> GlobalChangesHolidaySSPQualifyingDayPatterns { get; set; }
		
		[AccessColumnSource("GlobalChangesAnalysis")]
		public virtual Nullable<Int32> GlobalChangesAnalysis { get; set; }
		
		[AccessColumnSource("GlobalChangesPayslip")]
		public virtual Nullable<Int32> GlobalChangesPayslip { get; set; }
		
		[AccessColumnSource("GlobalChangesAssignEmployeeANew")]
		public virtual Nullable<Int32> GlobalChangesAssignEmployeeANew { get; set; }
		
		[AccessColumnSource("GlobalChangesNettoGross")]
		public virtual Nullable<Int32> GlobalChangesNettoGross { get; set; }
		
		[AccessColumnSource("Rollback")]
		public virtual Nullable<Int32> Rollback { get; set; }
		
		[AccessColumnSource("Recalculate")]
		public virtual Nullable<Int32> Recalculate { get; set; }
		
		[AccessColumnSource("Security")]
		public virtual Nullable<Int32> Security { get; set; }
		
		[AccessColumnSource("UserSettings")]
		public virtual Nullable<Int32> UserSettings { get; set; }
		
		[AccessColumnSource("ChangeProgramPassword")]
		public virtual Nullable<Int32> ChangeProgramPassword { get; set; }
		
		/// <summary>
		/// Reports and the report properties after it are stored separately, just as the
		/// GlobalChanges group is. A value on Reports is not copied into, or checked against,
		/// PreUpdateReports, PostUpdateReports or the others.
		/// </summary>
		[AccessColumnSource("Reports")]
		public virtual Nullable<Int32> Reports { get; set; }
		
		[AccessColumnSource("PreUpdateReports")]
		public virtual Nullable<Int32> PreUpdateReports { get; set; }
		
		[AccessColumnSource("PostUpdateReports")]
		public virtual Nullable<Int32> PostUpdateReports { get; set; }
		
		[AccessColumnSource("CustomReports")]
		public virtual Nullable<Int32> CustomReports { get; set; }
		
		[AccessColumnSource("P32Report")]
		public virtual Nullable<Int32> P32Report { get; set; }
		
		[AccessColumnSource("P46CarReport")]
		public virtual Nullable<Int32> P46CarReport { get; set; }
		
		[AccessColumnSource("PreUpdateReportFavourites")]
		public virtual Nullable<Int32> PreUpdateReportFavourites { get; set; }
		
		[AccessColumnSource("PostUpdateReportFavourites")]
		public virtual Nullable<Int32> PostUpdateReportFavourites { get; set; }
		
		[AccessColumnSource("UpgradeProgram")]
		public virtual Nullable<Int32> UpgradeProgram { get; set; }
		
		[AccessColumnSource("Reminders")]
		public virtual Nullable<Int32> Reminders { get; set; }
		
		[AccessColumnSource("CheckData")]
		public virtual Nullable<Int32> CheckData { get; set; }
		
		[AccessColumnSource("DashBoardView")]
		public virtual Nullable<Int32> DashBoardView { get; set; }
		
		/// <summary>
		/// The properties from EmployeeDetailsTerms to the end are declared after DashBoardView
		/// rather than next to the related properties above. Clone and GetHashCode list them in
		/// this same declaration order.
		/// </summary>
		[AccessColumnSource("EmployeeDetailsTerms")]
		public virtual Nullable<Int32> EmployeeDetailsTerms { get; set; }
		
		/// <summary>
		/// Another property whose attribute string starts with a lowercase e while the property
		/// name starts with E.
		/// </summary>
		[AccessColumnSource("eSubmissionLog")]
		public virtual Nullable<Int32> ESubmissionLog { get; set; }
		
		[AccessColumnSource("CsaDeoScheduleExport")]
		public virtual Nullable<Int32> CsaDeoScheduleExport { get; set; }
		
		[AccessColumnSource("ViewCsaDeoScheduleExportLog")]
		public virtual Nullable<Int32> ViewCsaDeoScheduleExportLog { get; set; }
		
		[AccessColumnSource("SubmitFPS")]
		public virtual Nullable<Int32> SubmitFPS { get; set; }
		
		[AccessColumnSource("SubmitEPS")]
		public virtual Nullable<Int32> SubmitEPS { get; set; }
		
		[AccessColumnSource("SubmitEAS")]
		public virtual Nullable<Int32> SubmitEAS { get; set; }
		
		[AccessColumnSource("SubmitNVR")]
		public virtual Nullable<Int32> SubmitNVR { get; set; }
		
		[AccessColumnSource("LaunchRTICentre")]
		public virtual Nullable<Int32> LaunchRTICentre { get; set; }
		
		[AccessColumnSource("StatementOfEmployment")]
		public virtual Nullable<Int32> StatementOfEmployment { get; set; }
		
		[AccessColumnSource("LaunchPensionCentre")]
		public virtual Nullable<Int32> LaunchPensionCentre { get; set; }
		
		[AccessColumnSource("ImportPensionData")]
		public virtual Nullable<Int32> ImportPensionData { get; set; }
		
		[AccessColumnSource("PensionAssessment")]
		public virtual Nullable<Int32> PensionAssessment { get; set; }
		
		[AccessColumnSource("SendPensionData")]
		public virtual Nullable<Int32> SendPensionData { get; set; }
		
		[AccessColumnSource("SendPensionPayments")]
		public virtual Nullable<Int32> SendPensionPayments { get; set; }
		
		[AccessColumnSource("SendPensionCorrespondence")]
		public virtual Nullable<Int32> SendPensionCorrespondence { get; set; }
		
		[AccessColumnSource("PensionsModuleSettings")]
		public virtual Nullable<Int32> PensionsModuleSettings { get; set; }
		
		[AccessColumnSource("SubmitEYU")]
		public virtual Nullable<Int32> SubmitEYU { get; set; }
		
		[AccessColumnSource("TieredPensionsModuleSettings")]
		public virtual Nullable<Int32> TieredPensionsModuleSettings { get; set; }
		
		[AccessColumnSource("SagePayslips")]
		public virtual Nullable<Int32> SagePayslips { get; set; }
		
		[AccessColumnSource("GlobalChangesSagePayslips")]
		public virtual Nullable<Int32> GlobalChangesSagePayslips { get; set; }
		
		[AccessColumnSource("ReviewTieredPensions")]
		public virtual Nullable<Int32> ReviewTieredPensions { get; set; }
		
		[AccessColumnSource("SageTimesheets")]
		public virtual Nullable<Int32> SageTimesheets { get; set; }
		
		/// <summary>
		/// GlobalChangesSageTimesheets is the last property. A property added after it needs its
		/// own assignment in Clone and its own Entity.Hash call in GetHashCode; without them, a
		/// clone will not carry its value and the hash will not reflect it.
		/// </summary>
		[AccessColumnSource("GlobalChangesSageTimesheets")]
		public virtual Nullable<Int32> GlobalChangesSageTimesheets { get; set; }
		
		#endregion Properties

		#region Methods (2) 

		// Public Methods (1) 

		public virtual object Clone()
		{
				// Clone builds a new instance with an object initializer, so the constructor
				// defaults are applied first and then overwritten by the source's values, nulls
				// included. For example, a source with AccessWeekly null yields a clone with
				// AccessWeekly null, not 1. The nullable integers are copied as values, and
				// UserName refers to the same immutable string. The uid and parent fields are not
				// copied, so the clone holds its own fresh identifier objects from the field
				// initializers.
				return new ViewAccessRightsExportEntity()
				{
					UserName = this.UserName, SecurityClearance = this.SecurityClearance, IncludeLowerLevels = this.IncludeLowerLevels, SuppressEmployeeMessages = this.SuppressEmployeeMessages, SuppressProcessMessages = this.SuppressProcessMessages, SuppressOtherMessages = this.SuppressOtherMessages, AccessWeekly = this.AccessWeekly, AccessFortnightly = this.AccessFortnightly, AccessFourWeekly = this.AccessFourWeekly, AccessMonthly = this.AccessMonthly, SuppressAutoEnrolMessages = this.SuppressAutoEnrolMessages, Payroll = this.Payroll, ResetPayments = this.ResetPayments, TimeSheetEntry = this.TimeSheetEntry, EnterPayments = this.EnterPayments, UpdateRecords = this.UpdateRecords, NominalLink = this.NominalLink, Employee = this.Employee, EmployeeDetails = this.EmployeeDetails, EmployeeDetailsPersonal = this.EmployeeDetailsPersonal, EmployeeDetailsEmployment = this.EmployeeDetailsEmployment, EmployeeDetailsAbsence = this.EmployeeDetailsAbsence, EmployeeDetailsCarsFuel = this.EmployeeDetailsCarsFuel, EmployeeDetailsBanking = this.EmployeeDetailsBanking, EmployeeDetailsAnalysis = this.EmployeeDetailsAnalysis, EmployeeDetailsHistory = this.EmployeeDetailsHistory, EmployeeDetailsDocumentStorage = this.EmployeeDetailsDocumentStorage, EmployeeWizard = this.EmployeeWizard, NewEmployee = this.NewEmployee, EmployeePersonnel = this.EmployeePersonnel, EmployeePersonnelAppraisal = this.EmployeePersonnelAppraisal, EmployeePersonnelDisciplinary = this.EmployeePersonnelDisciplinary, EmployeePersonnelJob = this.EmployeePersonnelJob, EmployeeYTDValues = this.EmployeeYTDValues, EmployeeP45Information = this.EmployeeP45Information, EmployeeLeaver = this.EmployeeLeaver, DeleteEmployee = this.DeleteEmployee, Company = this.Company, CompanySettings = this.CompanySettings, CompanySettingsDetails = this.CompanySettingsDetails, CompanySettingsBank = this.CompanySettingsBank, CompanySettingsCoinage = this.CompanySettingsCoinage, CompanySettingsAbsence = this.CompanySettingsAbsence, CompanySettingsAnalysis = this.CompanySettingsAnalysis, CompanySettingsTaxFunding = this.CompanySettingsTaxFunding, CompanySettingsStatutoryFunding = this.CompanySettingsStatutoryFunding, CompanySettingsHMRCPayments = this.CompanySettingsHMRCPayments, CompanySettingsDocumentStorage = this.CompanySettingsDocumentStorage, PensionSchemes = this.PensionSchemes, CompanyHolidays = this.CompanyHolidays, PayElements = this.PayElements, VarianceSettings = this.VarianceSettings, GovernmentLegislation = this.GovernmentLegislation, NominalSettings = this.NominalSettings, SalaryReview = this.SalaryReview, HistoricalData = this.HistoricalData, MultiCompanyTasks = this.MultiCompanyTasks, AuditTrailSettings = this.AuditTrailSettings, NewCompany = this.NewCompany, DeleteCompany = this.DeleteCompany, ESubmissions = this.ESubmissions, ESubmissionSettings = this.ESubmissionSettings, IRSecureMailbox = this.IRSecureMailbox, CollectorOfTaxes = this.CollectorOfTaxes, EBanking = this.EBanking, YearEnd = this.YearEnd, Backup = this.Backup, Restore = this.Restore, ViewBackupRestoreLog = this.ViewBackupRestoreLog, ViewAuditTrail = this.ViewAuditTrail, ViewMailboxLog = this.ViewMailboxLog, ViewRollbackLog = this.ViewRollbackLog, RelocateData = this.RelocateData, DataImport = this.DataImport, ImportVallaZoData = this.ImportVallaZoData, ImportSagePersonnelData = this.ImportSagePersonnelData, DataExport = this.DataExport, ExportPayrollData = this.ExportPayrollData, ExportHMRCComplianceData = this.ExportHMRCComplianceData, MSIntegration = this.MSIntegration, SendMessageToMailRecipient = this.SendMessageToMailRecipient, SendEmployeesToMSExcel = this.SendEmployeesToMSExcel, SendToMSOutlook = this.SendToMSOutlook, MSOutllokTasks = this.MSOutllokTasks, MSWordMailMerge = this.MSWordMailMerge, Options = this.Options, ClearP46CarFlags = this.ClearP46CarFlags, AdvanceHolidayYear = this.AdvanceHolidayYear, ClearHistoricalData = this.ClearHistoricalData, GlobalChanges = this.GlobalChanges, GlobalChangesTaxCodes = this.GlobalChangesTaxCodes, GlobalChangesNICategories = this.GlobalChangesNICategories, GlobalChangesPayElements = this.GlobalChangesPayElements, GlobalChangesPayments = this.GlobalChangesPayments, GlobalChangesDeductions = this.GlobalChangesDeductions, GlobalChangesLoans = this.GlobalChangesLoans, GlobalChangesAdvancePay = this.GlobalChangesAdvancePay, GlobalChangesPensions = this.GlobalChangesPensions, GlobalChangesCostCentres = this.GlobalChangesCostCentres, GlobalChangesDepartments = this.GlobalChangesDepartments, GlobalChangesHolidays = this.GlobalChangesHolidays, GlobalChangesHolidaySSPQualifyingDayPatterns = this.GlobalChangesHolidaySSPQualifyingDayPatterns, GlobalChangesAnalysis = this.GlobalChangesAnalysis, GlobalChangesPayslip = this.GlobalChangesPayslip, GlobalChangesAssignEmployeeANew = this.GlobalChangesAssignEmployeeANew, GlobalChangesNettoGross = this.GlobalChangesNettoGross, Rollback = this.Rollback, Recalculate = this.Recalculate, Security = this.Security, UserSettings = this.UserSettings, ChangeProgramPassword = this.ChangeProgramPassword, Reports = this.Reports, PreUpdateReports = this.PreUpdateReports, PostUpdateReports = this.PostUpdateReports, CustomReports = this.CustomReports, P32Report = this.P32Report, P46CarReport = this.P46CarReport, PreUpdateReportFavourites = this.PreUpdateReportFavourites, PostUpdateReportFavourites = this.PostUpdateReportFavourites, UpgradeProgram = this.UpgradeProgram, Reminders = this.Reminders, CheckData = this.CheckData, DashBoardView = this.DashBoardView, EmployeeDetailsTerms = this.EmployeeDetailsTerms, ESubmissionLog = this.ESubmissionLog, CsaDeoScheduleExport = this.CsaDeoScheduleExport, ViewCsaDeoScheduleExportLog = this.ViewCsaDeoScheduleExportLog, SubmitFPS = this.SubmitFPS, SubmitEPS = this.SubmitEPS, SubmitEAS = this.SubmitEAS, SubmitNVR = this.SubmitNVR, LaunchRTICentre = this.LaunchRTICentre, StatementOfEmployment = this.StatementOfEmployment, LaunchPensionCentre = this.LaunchPensionCentre, ImportPensionData = this.ImportPensionData, PensionAssessment = this.PensionAssessment, SendPensionData = this.SendPensionData, SendPensionPayments = this.SendPensionPayments, SendPensionCorrespondence = this.SendPensionCorrespondence, PensionsModuleSettings = this.PensionsModuleSettings, SubmitEYU = this.SubmitEYU, TieredPensionsModuleSettings = this.TieredPensionsModuleSettings, SagePayslips = this.SagePayslips, GlobalChangesSagePayslips = this.GlobalChangesSagePayslips, ReviewTieredPensions = this.ReviewTieredPensions, SageTimesheets = this.SageTimesheets, GlobalChangesSageTimesheets = this.GlobalChangesSageTimesheets
				};
		}

		// Public Methods (1) 

		public override int GetHashCode()
		{
				// The hash starts from the seed 37 and passes the running value by reference to
				// Entity.Hash once per property. The result can therefore depend on every listed
				// value and on the order of the calls. Because Clone copies exactly these
				// properties, a clone and its source feed identical values into identical calls.
				// The uid and parent fields are not hashed, so two entities with equal data but
				// different identifiers supply the same inputs.
				int hash = 37;
				// Every input is a settable property. Changing any of them after an instance is
				// placed in a hash-based collection changes the hash that GetHashCode would now
				// produce for it.
				Entity.Hash( ref hash, this.UserName );
				Entity.Hash( ref hash, this.SecurityClearance );
				Entity.Hash( ref hash, this.IncludeLowerLevels );
				Entity.Hash( ref hash, this.SuppressEmployeeMessages );
				Entity.Hash( ref hash, this.SuppressProcessMessages );
				Entity.Hash( ref hash, this.SuppressOtherMessages );
				Entity.Hash( ref hash, this.AccessWeekly );
				Entity.Hash( ref hash, this.AccessFortnightly );
				Entity.Hash( ref hash, this.AccessFourWeekly );
				Entity.Hash( ref hash, this.AccessMonthly );
				Entity.Hash( ref hash, this.SuppressAutoEnrolMessages );
				Entity.Hash( ref hash, this.Payroll );
				Entity.Hash( ref hash, this.ResetPayments );
				Entity.Hash( ref hash, this.TimeSheetEntry );
				Entity.Hash( ref hash, this.EnterPayments );
				Entity.Hash( ref hash, this.UpdateRecords );
				Entity.Hash( ref hash, this.NominalLink );
				Entity.Hash( ref hash, this.Employee );
				Entity.Hash( ref hash, this.EmployeeDetails );
				Entity.Hash( ref hash, this.EmployeeDetailsPersonal );
				Entity.Hash( ref hash, this.EmployeeDetailsEmployment );
				Entity.Hash( ref hash, this.EmployeeDetailsAbsence );
				Entity.Hash( ref hash, this.EmployeeDetailsCarsFuel );
				Entity.Hash( ref hash, this.EmployeeDetailsBanking );
				Entity.Hash( ref hash, this.EmployeeDetailsAnalysis );
				Entity.Hash( ref hash, this.EmployeeDetailsHistory );
				Entity.Hash( ref hash, this.EmployeeDetailsDocumentStorage );
				Entity.Hash( ref hash, this.EmployeeWizard );
				Entity.Hash( ref hash, this.NewEmployee );
				Entity.Hash( ref hash, this.EmployeePersonnel );
				Entity.Hash( ref hash, this.EmployeePersonnelAppraisal );
				Entity.Hash( ref hash, this.EmployeePersonnelDisciplinary );
				Entity.Hash( ref hash, this.EmployeePersonnelJob );
				Entity.Hash( ref hash, this.EmployeeYTDValues );
				Entity.Hash( ref hash, this.EmployeeP45Information );
				Entity.Hash( ref hash, this.EmployeeLeaver );
				Entity.Hash( ref hash, this.DeleteEmployee );
				// Company is hashed here as a nullable integer like its neighbours. The parent
				// CompanyIdentifier takes no part in the hash.
				Entity.Hash( ref hash, this.Company );
				Entity.Hash( ref hash, this.CompanySettings );
				Entity.Hash( ref hash, this.CompanySettingsDetails );
				Entity.Hash( ref hash, this.CompanySettingsBank );
				Entity.Hash( ref hash, this.CompanySettingsCoinage );
				Entity.Hash( ref hash, this.CompanySettingsAbsence );
				Entity.Hash( ref hash, this.CompanySettingsAnalysis );
				Entity.Hash( ref hash, this.CompanySettingsTaxFunding );
				Entity.Hash( ref hash, this.CompanySettingsStatutoryFunding );
				Entity.Hash( ref hash, this.CompanySettingsHMRCPayments );
				Entity.Hash( ref hash, this.CompanySettingsDocumentStorage );
				Entity.Hash( ref hash, this.PensionSchemes );
				Entity.Hash( ref hash, this.CompanyHolidays );
				Entity.Hash( ref hash, this.PayElements );
				Entity.Hash( ref hash, this.VarianceSettings );
				Entity.Hash( ref hash, this.GovernmentLegislation );
				Entity.Hash( ref hash, this.NominalSettings );
				Entity.Hash( ref hash, this.SalaryReview );
				Entity.Hash( ref hash, this.HistoricalData );
				Entity.Hash( ref hash, this.MultiCompanyTasks );
				Entity.Hash( ref hash, this.AuditTrailSettings );
				Entity.Hash( ref hash, this.NewCompany );
				Entity.Hash( ref hash, this.DeleteCompany );
				// The hash reads property values, not the lowercase attribute strings.
				// ESubmissions and the other properties whose names start with E need no special
				// handling here.
				Entity.Hash( ref hash, this.ESubmissions );
				Entity.Hash( ref hash, this.ESubmissionSettings );
				Entity.Hash( ref hash, this.IRSecureMailbox );
				Entity.Hash( ref hash, this.CollectorOfTaxes );
				Entity.Hash( ref hash, this.EBanking );
				Entity.Hash( ref hash, this.YearEnd );
				Entity.Hash( ref hash, this.Backup );
				Entity.Hash( ref hash, this.Restore );
				Entity.Hash( ref hash, this.ViewBackupRestoreLog );
				Entity.Hash( ref hash, this.ViewAuditTrail );
				Entity.Hash( ref hash, this.ViewMailboxLog );
				Entity.Hash( ref hash, this.ViewRollbackLog );
				Entity.Hash( ref hash, this.RelocateData );
				Entity.Hash( ref hash, this.DataImport );
				Entity.Hash( ref hash, this.ImportVallaZoData );
				Entity.Hash( ref hash, this.ImportSagePersonnelData );
				Entity.Hash( ref hash, this.DataExport );
				Entity.Hash( ref hash, this.ExportPayrollData );
				Entity.Hash( ref hash, this.ExportHMRCComplianceData );
				Entity.Hash( ref hash, this.MSIntegration );
				Entity.Hash( ref hash, this.SendMessageToMailRecipient );
				Entity.Hash( ref hash, this.SendEmployeesToMSExcel );
				Entity.Hash( ref hash, this.SendToMSOutlook );
				Entity.Hash( ref hash, this.MSOutllokTasks );
				Entity.Hash( ref hash, this.MSWordMailMerge );
				Entity.Hash( ref hash, this.Options );
				Entity.Hash( ref hash, this.ClearP46CarFlags );
				Entity.Hash( ref hash, this.AdvanceHolidayYear );
				Entity.Hash( ref hash, this.ClearHistoricalData );
				// The GlobalChanges group is hashed value by value, in declaration order. Setting
				// only GlobalChanges therefore alters just one of these inputs.
				Entity.Hash( ref hash, this.GlobalChanges );
				Entity.Hash( ref hash, this.GlobalChangesTaxCodes );
				Entity.Hash( ref hash, this.GlobalChangesNICategories );
				Entity.Hash( ref hash, this.GlobalChangesPayElements );
				Entity.Hash( ref hash, this.GlobalChangesPayments );
				Entity.Hash( ref hash, this.GlobalChangesDeductions );
				Entity.Hash( ref hash, this.GlobalChangesLoans );
				Entity.Hash( ref hash, this.GlobalChangesAdvancePay );
				Entity.Hash( ref hash, this.GlobalChangesPensions );
				Entity.Hash( ref hash, this.GlobalChangesCostCentres );
				Entity.Hash( ref hash, this.GlobalChangesDepartments );
				Entity.Hash( ref hash, this.GlobalChangesHolidays );
				Entity.Hash( ref hash, this.GlobalChangesHolidaySSPQualifyingDayPatterns );
				Entity.Hash( ref hash, this.GlobalChangesAnalysis );
				Entity.Hash( ref hash, this.GlobalChangesPayslip );
				Entity.Hash( ref hash, this.GlobalChangesAssignEmployeeANew );
				Entity.Hash( ref hash, this.GlobalChangesNettoGross );
				Entity.Hash( ref hash, this.Rollback );
				Entity.Hash( ref hash, this.Recalculate );
				Entity.Hash( ref hash, this.Security );
				Entity.Hash( ref hash, this.UserSettings );
				Entity.Hash( ref hash, this.ChangeProgramPassword );
				Entity.Hash( ref hash, this.Reports );
				Entity.Hash( ref hash, this.PreUpdateReports );
				Entity.Hash( ref hash, this.PostUpdateReports );
				Entity.Hash( ref hash, this.CustomReports );
				Entity.Hash( ref hash, this.P32Report );
				Entity.Hash( ref hash, this.P46CarReport );
				Entity.Hash( ref hash, this.PreUpdateReportFavourites );
				Entity.Hash( ref hash, this.PostUpdateReportFavourites );
				Entity.Hash( ref hash, this.UpgradeProgram );
				Entity.Hash( ref hash, this.Reminders );
				Entity.Hash( ref hash, this.CheckData );
				Entity.Hash( ref hash, this.DashBoardView );
				Entity.Hash( ref hash, this.EmployeeDetailsTerms );
				Entity.Hash( ref hash, this.ESubmissionLog );
				Entity.Hash( ref hash, this.CsaDeoScheduleExport );
				Entity.Hash( ref hash, this.ViewCsaDeoScheduleExportLog );
				// These calls follow the tail of the property list one for one. A property
				// inserted in the middle of the declarations should get its call at the matching
				// position to keep this method easy to compare with Clone.
				Entity.Hash( ref hash, this.SubmitFPS );
				Entity.Hash( ref hash, this.SubmitEPS );
				Entity.Hash( ref hash, this.SubmitEAS );
				Entity.Hash( ref hash, this.SubmitNVR );
				Entity.Hash( ref hash, this.LaunchRTICentre );
				Entity.Hash( ref hash, this.StatementOfEmployment );
				Entity.Hash( ref hash, this.LaunchPensionCentre );
				Entity.Hash( ref hash, this.ImportPensionData );
				Entity.Hash( ref hash, this.PensionAssessment );
				Entity.Hash( ref hash, this.SendPensionData );
				Entity.Hash( ref hash, this.SendPensionPayments );
				Entity.Hash( ref hash, this.SendPensionCorrespondence );
				Entity.Hash( ref hash, this.PensionsModuleSettings );
				Entity.Hash( ref hash, this.SubmitEYU );
				Entity.Hash( ref hash, this.TieredPensionsModuleSettings );
				Entity.Hash( ref hash, this.SagePayslips );
				Entity.Hash( ref hash, this.GlobalChangesSagePayslips );
				Entity.Hash( ref hash, this.ReviewTieredPensions );
				Entity.Hash( ref hash, this.SageTimesheets );
				Entity.Hash( ref hash, this.GlobalChangesSageTimesheets );
				// The last running value is returned unchanged. Reordering the calls above, or
				// changing the seed, can change the hash produced for every instance.
				return hash;
		}

		#endregion Methods
	}
}
