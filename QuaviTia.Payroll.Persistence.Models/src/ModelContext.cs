/*
 * Maps the Access payroll database's tables and views onto EF Core entity sets, and limits which
 * employee-detail rows each context instance can read. A context gets its connection from options
 * passed to the options constructor. Without those options, OnConfiguring builds a Jet connection
 * string from the two file paths stored by the other constructors. Assigning PayrollUser
 * recalculates the allowed payment-period descriptions, the clearance level and the
 * lower-clearance switch. The query filter built in OnModelCreating reads those three members
 * whenever employee details are queried, so callers must set PayrollUser before such a query; the
 * defaults let no employee rows through.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityFrameworkCore.Jet;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models.Configuration;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// EF Core context over the Jet/Access payroll database. The employee query filter reads the
    /// user-access members below from the context that runs the query, so each instance returns
    /// the employees of its own payroll user.
    /// </summary>
    public class ModelContext : DbContext
    {
        /// <summary>
        /// Path of the Access database file. It is only read when this context builds its own
        /// connection in OnConfiguring.
        /// </summary>
        private readonly string _databaseFile;
        /// <summary>
        /// Workgroup security file passed to Jet as the "System database". Jet checks the User ID
        /// and Password in the connection string against it.
        /// </summary>
        private readonly string _workgroupFile;
        /// <summary>
        /// Nullable end-of-year date. It stays null when the parameterless or options constructor
        /// is used, or when the caller leaves out the last argument of the path constructor.
        /// </summary>
        private readonly DateTime? _endOfYear;

        /// <summary>
        /// Password placed in the connection string built in OnConfiguring.
        /// </summary>
        private static string StringValue => "<workgroup-password>";

        /// <summary>
        /// Payment-period descriptions the current user may see. The employee query filter matches
        /// these against PaymentPeriod. It starts empty, so no employee rows come back until a user
        /// with at least one access flag is set.
        /// </summary>
        public IEnumerable<string> AllowedPaymentFrequencies { get; private set; } = new List<string>();

        /// <summary>
        /// Sensitivity level of the current user. The starting value of -1 means no user is set.
        /// Employees with a null Sensitivity are filtered out whatever this value is.
        /// </summary>
        public short UserSecurityClearance { get; private set; } = -1;

        /// <summary>
        /// When true, the filter shows employees at or below the user's clearance. When false, it
        /// shows only employees at exactly that clearance.
        /// </summary>
        public bool UserAccessLowerSecurityClearance { get; private set; } = false;

        /// <summary>
        /// Backing field for PayrollUser. Only that property's setter writes it, and the setter
        /// also refreshes the three filter members, so the field and those members always describe
        /// the same user. It is null until a user is assigned.
        /// </summary>
        private IPayrollUser _payrollUser;

        /// <summary>
        /// Database is not expected to be null on a live context, so the null-conditional only
        /// guards against that. The returned transaction must be disposed by the caller.
        /// </summary>
        public virtual IDbContextTransaction BeginTransaction()
        {
            // Starts the transaction on this context's own connection through the Database facade.
            // Later SaveChanges calls on the same context then run inside it until it is committed
            // or rolled back. The method is virtual, so a subclass or test double can replace it.
            return Database?.BeginTransaction();
        }

        /// <summary>
        /// Parameterless constructor, using relative paths to the bundled schema files. Those paths
        /// resolve against the process working directory.
        /// </summary>
        public ModelContext()
        {
            // Used only by the parameterless constructor. The backslash separators are Windows
            // path syntax, which suits the Jet OLE DB provider because it runs only on Windows.
            _databaseFile = @"Schema\28.00\Payroll.mdb";
            // The workgroup file sits in the Schema folder itself, not in the versioned subfolder
            // above. Pointing the database path at another version folder therefore leaves this
            // path unchanged.
            _workgroupFile = @"Schema\SECURE.MDW";
        }

        /// <summary>
        /// endOfYear is stored but not used by any code in this class.
        /// </summary>
        public ModelContext(string databaseFile, string workgroupFile, DateTime? endOfYear = null)
        {
            // The paths are stored as given, with no checks. A missing or wrong file only shows up
            // when EF first opens the connection, not when the context is constructed.
            _databaseFile = databaseFile;
            // A null workgroup path becomes an empty value in the connection string, because
            // string interpolation writes null as an empty string.
            _workgroupFile = workgroupFile;
            _endOfYear = endOfYear;
        }

        /// <summary>
        /// With options supplied here, OnConfiguring skips the Jet connection and the cache-key
        /// factory, because IsConfigured is then true.
        /// </summary>
        public ModelContext(DbContextOptions<ModelContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Adds nothing to base disposal.
        /// </summary>
        public override void Dispose()
        {
            // Once disposed, the context cannot be used again. EF Core throws
            // ObjectDisposedException on further use of its members, including the Database facade
            // that BeginTransaction above relies on.
            base.Dispose();
        }
        
        /// <summary>
        /// Passing the user sets the value of the <see cref="AllowedPaymentFrequencies"/> Query filter.
        /// </summary>
        public IPayrollUser PayrollUser
        {
            // Returns the last assigned user, which may be null. The three filter members are
            // never derived in the getter, so reading this property has no side effects.
            get => _payrollUser;
            // The three filter inputs are recalculated together, so they stay consistent
            // for one user. Setting null resets them to their empty defaults, which hides all
            // employees.
            set
            {
                // The derived values below are computed from value, not from this field, so the
                // order of the four assignments does not change the outcome.
                _payrollUser = value;
                // Puts in a new list object instead of changing the old one. Queries on this
                // context that run after the assignment use the new list, while a list obtained
                // earlier from AllowedPaymentFrequencies keeps its old contents.
                AllowedPaymentFrequencies = GetAllowedPaymentFrequencies(value);
                // SecurityClearance is cast to short to match UserSecurityClearance. A value
                // outside the short range would wrap on the cast.
                UserSecurityClearance = (short)(value?.SecurityClearance ?? -1);
                // For a null user the null-conditional gives null, which becomes false, so a
                // cleared context uses the exact-match branch. With the empty frequency list a
                // null user also gets, no row matches either way.
                UserAccessLowerSecurityClearance = value?.AccessLower ?? false;
            }
        }

        /// <summary>
        /// Builds the list of enum descriptions for the periods the user may access. The order is
        /// fixed: weekly, fortnightly, four-weekly, monthly, annual. A null user, or a user with no
        /// flags, gives an empty list.
        /// </summary>
        private static IEnumerable<string> GetAllowedPaymentFrequencies(IPayrollUser payrollUser)
        {
            // A new list is created on every call, so two contexts, or two assignments on one
            // context, never share the same list object.
            var allowedList = new List<string>();

            // Returning before the flag checks avoids dereferencing a null user, which would throw
            // NullReferenceException.
            if (payrollUser == null)
            {
                // AsEnumerable only changes the static type. The caller receives this same empty
                // list object, and the query filter later calls ToList on it.
                return allowedList.AsEnumerable();
            }

            // The filter compares these descriptions with the stored PaymentPeriod text. Each
            // description must therefore match the stored value exactly, or those employees are
            // hidden.
            if (payrollUser.AccessWeekly)
            {
                // Worked example: a user with AccessWeekly and AccessMonthly true and the other
                // three flags false gets a two-entry list, with the weekly description first and
                // the monthly one second.
                allowedList.Add(
                    EnumHelper.GetDescriptionFromValue(EmployeePaymentPeriod.Weekly));
            }

            // Each flag is tested on its own rather than in an else-if chain, so any combination
            // of the five periods can be granted together.
            if (payrollUser.AccessFort)
            {
                allowedList.Add(
                    EnumHelper.GetDescriptionFromValue(EmployeePaymentPeriod.Fortnightly));
            }

            // Example: a user whose only true flag is AccessFour gets a one-entry list holding the
            // FourWeekly description. That user then sees only four-weekly employees that also
            // pass the clearance test.
            if (payrollUser.AccessFour)
            {
                allowedList.Add(
                    EnumHelper.GetDescriptionFromValue(EmployeePaymentPeriod.FourWeekly));
            }

            if (payrollUser.AccessMonthly)
            {
                allowedList.Add(
                    EnumHelper.GetDescriptionFromValue(EmployeePaymentPeriod.Monthly));
            }

            // Annually is checked last, so when it is granted its description is always the final
            // entry in the list.
            if (payrollUser.AccessAnnually)
            {
                allowedList.Add(
                    EnumHelper.GetDescriptionFromValue(EmployeePaymentPeriod.Annually));
            }

            // The list holds zero to five entries, one per true flag, in the order the flags are
            // tested above.
            return allowedList.AsEnumerable();
        }

        /// <summary>
        /// One DbSet per mapped table or view. Each needs a matching ApplyConfiguration call in
        /// OnModelCreating.
        /// </summary>
        public virtual DbSet<PaymentsBankAccount> PaymentsBankAccount { get; set; }
        /// <summary>
        /// EF Core assigns a DbSet instance to each of these properties when the context is
        /// constructed, because each is public with a setter, so none is null on a new context.
        /// Being virtual, they can also be overridden by mocks or subclasses.
        /// </summary>
        public virtual DbSet<PaymentsBatchReference> PaymentsBatchReference { get; set; }
        public virtual DbSet<PaymentsCreditor> PaymentsCreditor { get; set; }
        public virtual DbSet<PaymentsCreditorTags> PaymentsCreditorTags { get; set; }
        public virtual DbSet<PaymentsPostalAddress> PaymentsPostalAddress { get; set; }
        public virtual DbSet<PaymentsTags> PaymentsTags { get; set; }
        public virtual DbSet<PaymentsTransaction> PaymentsTransaction { get; set; }
        public virtual DbSet<PaymentsTransactionTags> PaymentsTransactionTags { get; set; }
        public virtual DbSet<PdxPensionSchemes> PdxPensionSchemes { get; set; }
        public virtual DbSet<Sgtbl12WeekVar> Sgtbl12WeekVar { get; set; }
        public virtual DbSet<SgtblAbsenceHistory> SgtblAbsenceHistory { get; set; }
        public virtual DbSet<SgtblAccessRights> SgtblAccessRights { get; set; }
        public virtual DbSet<SgtblActivity> SgtblActivity { get; set; }
        public virtual DbSet<SgtblAdditionalHoliday> SgtblAdditionalHoliday { get; set; }
        public virtual DbSet<SgtblAdhocReport> SgtblAdhocReport { get; set; }
        public virtual DbSet<SgtblAttachmentBands> SgtblAttachmentBands { get; set; }
        public virtual DbSet<SgtblAttachmentHistory> SgtblAttachmentHistory { get; set; }
        public virtual DbSet<SgtblAttachmentType> SgtblAttachmentType { get; set; }
        public virtual DbSet<SgtblAuditLogSettings> SgtblAuditLogSettings { get; set; }
        public virtual DbSet<SgtblAuditRecords> SgtblAuditRecords { get; set; }
        public virtual DbSet<SgtblAutoEnrolmentBands> SgtblAutoEnrolmentBands { get; set; }
        public virtual DbSet<SgtblAutoEnrolmentSettings> SgtblAutoEnrolmentSettings { get; set; }
        public virtual DbSet<SgtblAutoEnrolmentSettingsOverrides> SgtblAutoEnrolmentSettingsOverrides { get; set; }
        public virtual DbSet<SgtblBusinessMileageBand> SgtblBusinessMileageBand { get; set; }
        public virtual DbSet<SgtblChildcareVoucherBands> SgtblChildcareVoucherBands { get; set; }
        public virtual DbSet<SgtblCo2NonAppReductions> SgtblCo2NonAppReductions { get; set; }
        public virtual DbSet<SgtblCo2Reductions> SgtblCo2Reductions { get; set; }
        public virtual DbSet<SgtblCoinAnalysis> SgtblCoinAnalysis { get; set; }
        public virtual DbSet<SgtblCompanyAddress> SgtblCompanyAddress { get; set; }
        public virtual DbSet<SgtblCompanyBankAccount> SgtblCompanyBankAccount { get; set; }
        public virtual DbSet<SgtblCompanyDataTransferHistory> SgtblCompanyDataTransferHistory { get; set; }
        public virtual DbSet<SgtblCompanyDetails> SgtblCompanyDetails { get; set; }
        public virtual DbSet<SgtblCompanyQdpattern> SgtblCompanyQdpattern { get; set; }
        public virtual DbSet<SgtblContactAddress> SgtblContactAddress { get; set; }
        public virtual DbSet<SgtblCostCentre> SgtblCostCentre { get; set; }
        public virtual DbSet<SgtblCriteriaQuery> SgtblCriteriaQuery { get; set; }
        public virtual DbSet<SgtblCustomReport> SgtblCustomReport { get; set; }
        public virtual DbSet<SgtblCyclicalReenrolmentDetailsHistory> SgtblCyclicalReenrolmentDetailsHistory { get; set; }
        public virtual DbSet<SgtblDeductionHistory> SgtblDeductionHistory { get; set; }
        public virtual DbSet<SgtblDeductionType> SgtblDeductionType { get; set; }
        public virtual DbSet<SgtblDefaultVariances> SgtblDefaultVariances { get; set; }
        public virtual DbSet<SgtblDepartment> SgtblDepartment { get; set; }
        public virtual DbSet<SgtblDptNominalCode> SgtblDptNominalCode { get; set; }
        public virtual DbSet<SgtblEeRepSeln> SgtblEeRepSeln { get; set; }
        public virtual DbSet<SgtblEmployeeAbsenceNotification> SgtblEmployeeAbsenceNotification { get; set; }
        public virtual DbSet<SgtblEmployeeAeinformationGiven> SgtblEmployeeAeinformationGiven { get; set; }
        public virtual DbSet<SgtblEmployeeAepostponement> SgtblEmployeeAepostponement { get; set; }
        public virtual DbSet<SgtblEmployeeAppraisalRecords> SgtblEmployeeAppraisalRecords { get; set; }
        public virtual DbSet<SgtblEmployeeAttachment> SgtblEmployeeAttachment { get; set; }
        public virtual DbSet<SgtblEmployeeAttachmentYtds> SgtblEmployeeAttachmentYtds { get; set; }
        public virtual DbSet<SgtblEmployeeAutoEnrolment> SgtblEmployeeAutoEnrolment { get; set; }
        public virtual DbSet<SgtblEmployeeBankAccount> SgtblEmployeeBankAccount { get; set; }
        public virtual DbSet<SgtblEmployeeCarBenefitDetails> SgtblEmployeeCarBenefitDetails { get; set; }
        public virtual DbSet<SgtblEmployeeCarDetails> SgtblEmployeeCarDetails { get; set; }
        public virtual DbSet<SgtblEmployeeCarMileage> SgtblEmployeeCarMileage { get; set; }
        public virtual DbSet<SgtblEmployeeCumulative> SgtblEmployeeCumulative { get; set; }
        public virtual DbSet<SgtblEmployeeCumulativeHistory> SgtblEmployeeCumulativeHistory { get; set; }
        public virtual DbSet<SgtblEmployeeDataTransferHistory> SgtblEmployeeDataTransferHistory { get; set; }
        public virtual DbSet<SgtblEmployeeDeduction> SgtblEmployeeDeduction { get; set; }
        public virtual DbSet<SgtblEmployeeDeductionYtds> SgtblEmployeeDeductionYtds { get; set; }
        /// <summary>
        /// Queries through this set go through the query filter added at the end of
        /// OnModelCreating, so what they return depends on the PayrollUser assigned to this
        /// context.
        /// </summary>
        public virtual DbSet<SgtblEmployeeDetails> SgtblEmployeeDetails { get; set; }
        public virtual DbSet<SgtblEmployeeDisciplinaryRecs> SgtblEmployeeDisciplinaryRecs { get; set; }
        public virtual DbSet<SgtblEmployeeDocumentHosting> SgtblEmployeeDocumentHosting { get; set; }
        public virtual DbSet<SgtblEmployeeGroupMembership> SgtblEmployeeGroupMembership { get; set; }
        public virtual DbSet<SgtblEmployeeGroups> SgtblEmployeeGroups { get; set; }
        public virtual DbSet<SgtblEmployeeHistory> SgtblEmployeeHistory { get; set; }
        public virtual DbSet<SgtblEmployeeHolQdpatt> SgtblEmployeeHolQdpatt { get; set; }
        public virtual DbSet<SgtblEmployeeJobHistory> SgtblEmployeeJobHistory { get; set; }
        public virtual DbSet<SgtblEmployeeLoan> SgtblEmployeeLoan { get; set; }
        public virtual DbSet<SgtblEmployeeNhspensionInfo> SgtblEmployeeNhspensionInfo { get; set; }
        public virtual DbSet<SgtblEmployeePayValues> SgtblEmployeePayValues { get; set; }
        public virtual DbSet<SgtblEmployeePayValues2> SgtblEmployeePayValues2 { get; set; }
        public virtual DbSet<SgtblEmployeePayment> SgtblEmployeePayment { get; set; }
        public virtual DbSet<SgtblEmployeePaymentYtds> SgtblEmployeePaymentYtds { get; set; }
        public virtual DbSet<SgtblEmployeePensions> SgtblEmployeePensions { get; set; }
        public virtual DbSet<SgtblEmployeePensionsYtds> SgtblEmployeePensionsYtds { get; set; }
        public virtual DbSet<SgtblEmployeePersonal> SgtblEmployeePersonal { get; set; }
        public virtual DbSet<SgtblEmployeePersonalCars> SgtblEmployeePersonalCars { get; set; }
        public virtual DbSet<SgtblEmployeePicture> SgtblEmployeePicture { get; set; }
        public virtual DbSet<SgtblEmployeeQdpattern> SgtblEmployeeQdpattern { get; set; }
        public virtual DbSet<SgtblEmployeeStatutory> SgtblEmployeeStatutory { get; set; }
        public virtual DbSet<SgtblEmployeeSubmissions> SgtblEmployeeSubmissions { get; set; }
        public virtual DbSet<SgtblEmployeeTaxCredit> SgtblEmployeeTaxCredit { get; set; }
        public virtual DbSet<SgtblEmployeeTimesheetMapping> SgtblEmployeeTimesheetMapping { get; set; }
        public virtual DbSet<SgtblEmployerAenoticeReceived> SgtblEmployerAenoticeReceived { get; set; }
        public virtual DbSet<SgtblEmploymentAllowanceSettings> SgtblEmploymentAllowanceSettings { get; set; }
        public virtual DbSet<SgtblForecast> SgtblForecast { get; set; }
        public virtual DbSet<SgtblForecastVar> SgtblForecastVar { get; set; }
        public virtual DbSet<SgtblHealthCheckSettings> SgtblHealthCheckSettings { get; set; }
        public virtual DbSet<SgtblHistDataFilter> SgtblHistDataFilter { get; set; }
        public virtual DbSet<SgtblHolidayScheme> SgtblHolidayScheme { get; set; }
        public virtual DbSet<SgtblHolidaySchemeQdpatt> SgtblHolidaySchemeQdpatt { get; set; }
        public virtual DbSet<SgtblIrbankAccount> SgtblIrbankAccount { get; set; }
        public virtual DbSet<SgtblLegislationDetails> SgtblLegislationDetails { get; set; }
        public virtual DbSet<SgtblLoanHistory> SgtblLoanHistory { get; set; }
        public virtual DbSet<SgtblLoanType> SgtblLoanType { get; set; }
        public virtual DbSet<SgtblMailItems> SgtblMailItems { get; set; }
        public virtual DbSet<SgtblMinimumWage> SgtblMinimumWage { get; set; }
        public virtual DbSet<SgtblNatInsBand> SgtblNatInsBand { get; set; }
        public virtual DbSet<SgtblNatInsCategory> SgtblNatInsCategory { get; set; }
        public virtual DbSet<SgtblNatInsRate> SgtblNatInsRate { get; set; }
        public virtual DbSet<SgtblNationalHoliday> SgtblNationalHoliday { get; set; }
        public virtual DbSet<SgtblNhspensionsCompanySettings> SgtblNhspensionsCompanySettings { get; set; }
        public virtual DbSet<SgtblNhspensionsTiers> SgtblNhspensionsTiers { get; set; }
        public virtual DbSet<SgtblNicodeHistory> SgtblNicodeHistory { get; set; }
        public virtual DbSet<SgtblNlinkSettings> SgtblNlinkSettings { get; set; }
        public virtual DbSet<SgtblNominalLink> SgtblNominalLink { get; set; }
        public virtual DbSet<SgtblP32Payments> SgtblP32Payments { get; set; }
        public virtual DbSet<SgtblP35Response> SgtblP35Response { get; set; }
        public virtual DbSet<SgtblP38Aemployees> SgtblP38Aemployees { get; set; }
        public virtual DbSet<SgtblP60data> SgtblP60data { get; set; }
        public virtual DbSet<SgtblPayValuesHistory> SgtblPayValuesHistory { get; set; }
        public virtual DbSet<SgtblPaymentHistory> SgtblPaymentHistory { get; set; }
        public virtual DbSet<SgtblPaymentType> SgtblPaymentType { get; set; }
        public virtual DbSet<SgtblPaymentsSettings> SgtblPaymentsSettings { get; set; }
        public virtual DbSet<SgtblPayrollTasks> SgtblPayrollTasks { get; set; }
        public virtual DbSet<SgtblPayrollTasksUsers> SgtblPayrollTasksUsers { get; set; }
        public virtual DbSet<SgtblPensionHistory> SgtblPensionHistory { get; set; }
        public virtual DbSet<SgtblPensionScheme> SgtblPensionScheme { get; set; }
        public virtual DbSet<SgtblPensionType> SgtblPensionType { get; set; }
        public virtual DbSet<SgtblPostStagingDateDetails> SgtblPostStagingDateDetails { get; set; }
        public virtual DbSet<SgtblPostgraduateLoanRates> SgtblPostgraduateLoanRates { get; set; }
        public virtual DbSet<SgtblPveexceptions> SgtblPveexceptions { get; set; }
        public virtual DbSet<SgtblSspband> SgtblSspband { get; set; }
        public virtual DbSet<SgtblStatutoryFunding> SgtblStatutoryFunding { get; set; }
        public virtual DbSet<SgtblStudentLoanPlanType> SgtblStudentLoanPlanType { get; set; }
        public virtual DbSet<SgtblStudentLoanRates> SgtblStudentLoanRates { get; set; }
        public virtual DbSet<SgtblSubmissionSettings> SgtblSubmissionSettings { get; set; }
        public virtual DbSet<SgtblSystemSettings> SgtblSystemSettings { get; set; }
        public virtual DbSet<SgtblTaxBand> SgtblTaxBand { get; set; }
        public virtual DbSet<SgtblTaxCodeHistory> SgtblTaxCodeHistory { get; set; }
        public virtual DbSet<SgtblTaxCreditHistory> SgtblTaxCreditHistory { get; set; }
        public virtual DbSet<SgtblTaxParameters> SgtblTaxParameters { get; set; }
        public virtual DbSet<SgtblTyeprogress> SgtblTyeprogress { get; set; }
        public virtual DbSet<SgtblUpdateStatus> SgtblUpdateStatus { get; set; }
        public virtual DbSet<SgtblUserNames> SgtblUserNames { get; set; }
        public virtual DbSet<SgtblVarianceReport> SgtblVarianceReport { get; set; }
        public virtual DbSet<SgtblYearEndFigures> SgtblYearEndFigures { get; set; }
        public virtual DbSet<SgtblServiceIds> SgtblServiceIds { get; set; }
        public virtual DbSet<SgtblProductInstances> SgtblProductInstances { get; set; }
        public virtual DbSet<SgtblProductLicences> SgtblProductLicences { get; set; }
        /// <summary>
        /// These three sets follow the same pattern as the table sets. Each is paired with a
        /// configuration of the same name at the end of OnModelCreating.
        /// </summary>
        public virtual DbSet<ViewOnlinePayslips> ViewOnlinePayslips { get; set; }
        public virtual DbSet<ViewOnlinePayslipsHistorical> ViewOnlinePayslipsHistorical { get; set; }
        public virtual DbSet<ViewOnlinePayslipsHistoricalPensionData> ViewOnlinePayslipsHistoricalPensionData { get; set; }

        /// <summary>
        /// EF Core calls this while initializing the context, before the first query, SaveChanges
        /// or Database access. The builder it passes already holds any options given to the options
        /// constructor.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Only configures the connection when no options came in through the options
            // constructor. This keeps the injected configuration, for example in tests.
            if (!optionsBuilder.IsConfigured)
            {
                // Builds an OLE DB connection for the Jet 4.0 provider. This provider is 32-bit
                // only, so the process must run as x86. The fixed User ID is authenticated against
                // the workgroup file.
                optionsBuilder.UseJet($"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={_databaseFile};User ID=Payroll;Jet OLEDB:System database={_workgroupFile};Password={StringValue}");

                // Replaces EF Core's model cache key factory, which decides when a cached model
                // can be reused between context instances.
                optionsBuilder.ReplaceService<Microsoft.EntityFrameworkCore.Infrastructure.IModelCacheKeyFactory, CustomModelCacheKeyFactory>();

            }
        }

        /// <summary>
        /// EF Core normally runs this once per model cache key and reuses the built model for later
        /// context instances. Per-user values must therefore not be copied into the model here. The
        /// query filter refers to members of this context instead, and EF replaces them with the
        /// values of whichever instance runs the query.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Annotation recording the EF Core version the model was built with.
            modelBuilder.HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Each configuration sets the table mapping, keys and column rules for one entity. An
            // entity added as a DbSet without its configuration falls back to EF conventions.
            modelBuilder.ApplyConfiguration(new PaymentsBankAccountTypeConfiguration());
            // ApplyConfiguration calls each configuration's Configure method at once with the
            // builder for its entity type. Everything set there is in place before the query
            // filter at the end is added.
            modelBuilder.ApplyConfiguration(new PaymentsBatchReferenceTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PaymentsCreditorTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PaymentsCreditorTagsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PaymentsPostalAddressTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PaymentsTagsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PaymentsTransactionTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PaymentsTransactionTagsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new PdxPensionSchemesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new Sgtbl12WeekVarTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAbsenceHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAccessRightsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblActivityTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAdditionalHolidayTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAdhocReportTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAttachmentBandsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAttachmentHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAttachmentTypeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAuditLogSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAuditRecordsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAutoEnrolmentBandsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAutoEnrolmentSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblAutoEnrolmentSettingsOverridesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblBusinessMileageBandTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblChildcareVoucherBandsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCo2NonAppReductionsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCo2ReductionsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCoinAnalysisTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCompanyAddressTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCompanyBankAccountTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCompanyDataTransferHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCompanyDetailsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCompanyQdpatternTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblContactAddressTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCostCentreTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCriteriaQueryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCustomReportTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblCyclicalReenrolmentDetailsHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblDeductionHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblDeductionTypeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblDefaultVariancesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblDepartmentTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblDptNominalCodeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEeRepSelnTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAbsenceNotificationTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAeinformationGivenTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAepostponementTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAppraisalRecordsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAttachmentTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAttachmentYtdsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeAutoEnrolmentTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeBankAccountTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeCarBenefitDetailsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeCarDetailsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeCarMileageTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeCumulativeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeCumulativeHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeDataTransferHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeDeductionTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeDeductionYtdsTypeConfiguration());
            // The query filter at the end reads this entity's Sensitivity and PaymentPeriod
            // properties. Changing how this configuration maps either column changes which
            // employees every user sees.
            modelBuilder.ApplyConfiguration(new SgtblEmployeeDetailsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeDisciplinaryRecsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeDocumentHostingTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeGroupMembershipTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeGroupsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeHolQdpattTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeJobHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeLoanTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeNhspensionInfoTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePayValuesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePayValues2TypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePaymentTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePaymentYtdsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePensionsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePensionsYtdsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePersonalTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePersonalCarsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeePictureTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeQdpatternTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeStatutoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeSubmissionsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployeeTaxCreditTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmployerAenoticeReceivedTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblEmploymentAllowanceSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblForecastTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblForecastVarTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblHealthCheckSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblHistDataFilterTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblHolidaySchemeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblHolidaySchemeQdpattTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblIrbankAccountTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblLegislationDetailsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblLoanHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblLoanTypeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblMailItemsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblMinimumWageTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNatInsBandTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNatInsCategoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNatInsRateTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNationalHolidayTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNhspensionsCompanySettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNhspensionsTiersTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNicodeHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNlinkSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblNominalLinkTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblP32PaymentsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblP35ResponseTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblP38AemployeesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblP60dataTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPayValuesHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPaymentHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPaymentTypeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPaymentsSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPayrollTasksTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPayrollTasksUsersTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPensionHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPensionSchemeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPensionTypeTypeConfiguration());
            // These two calls run in the opposite order from their DbSet properties. This has no
            // effect, because each configuration targets its own entity type and is matched by
            // type, not by position.
            modelBuilder.ApplyConfiguration(new SgtblPostgraduateLoanRatesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPostStagingDateDetailsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblPveexceptionsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblSspbandTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblStatutoryFundingTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblStudentLoanPlanTypeTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblStudentLoanRatesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblSubmissionSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblSystemSettingsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblTaxBandTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblTaxCodeHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblTaxCreditHistoryTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblTaxParametersTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblTyeprogressTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblUpdateStatusTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblUserNamesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblVarianceReportTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblYearEndFiguresTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblServiceIdsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblProductInstancesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new SgtblProductLicencesTypeConfiguration());
            modelBuilder.ApplyConfiguration(new ViewOnlinePayslipsTypeConfiguration());
            modelBuilder.ApplyConfiguration(new ViewOnlinePayslipsHistoricalTypeConfiguration());
            // HasQueryFilter, called after this list, replaces any filter the employee-details
            // configuration may have set for that entity, so the filter below is the one EF
            // applies.
            modelBuilder.ApplyConfiguration(new ViewOnlinePayslipsHistoricalPensionDataTypeConfiguration());

            // Global filter on employee details. Example: with clearance 2 and AccessLower true,
            // Sensitivity 0, 1 and 2 are shown; with AccessLower false, only 2 is shown.
            // PaymentPeriod must also be in AllowedPaymentFrequencies. The members are read from the
            // querying context each time a query runs, not just once when the model is built.
            // IgnoreQueryFilters() bypasses the filter.
            modelBuilder.Entity<SgtblEmployeeDetails>().HasQueryFilter(
                ed => ed.Sensitivity != null &&
                      (UserAccessLowerSecurityClearance ?
                          ed.Sensitivity.Value <= UserSecurityClearance :
                          ed.Sensitivity.Value == UserSecurityClearance) &&
                      AllowedPaymentFrequencies.ToList().Contains(ed.PaymentPeriod));


        }

    }
}
