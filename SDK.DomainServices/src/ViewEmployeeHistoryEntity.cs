/*
 * Holds one employee history row as a mutable record. A parameterless constructor seeds the
 * numeric defaults, and each column sits in its own virtual property. The identity lives in the
 * uid field: UID reads and writes that field directly, and the Parent setter re-creates it only
 * when it is null. Clone builds a new entity through the constructor and then copies each column
 * across, while GetHashCode folds the same columns through Entity.Hash in declaration order.
 * Validate combines its own identifier check with the results EntityValidator gives for this
 * entity and the supplied context.
 */
namespace SDK.DomainServices
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #endregion

    /// <summary>
    /// Row type for the "view_employee_history" source; each property maps to a column of the same
    /// name through AccessColumnSource, and validation attributes come from the metadata type named
    /// here.
    /// </summary>
    [MetadataType(typeof(ViewEmployeeHistoryEntityMetadata))]
    [AccessTableSource("view_employee_history")]
    public class ViewEmployeeHistoryEntity : IDomainEntity
    {
        /// <summary>
        /// Starts with an empty identifier so UID is non-null on a new instance; Validate reports a
        /// missing UID only if it is later set to null.
        /// </summary>
        private ViewEmployeeHistoryIdentifier uid = new ViewEmployeeHistoryIdentifier();
        /// <summary>
        /// Each instance builds its own CompanyIdentifier here, so two entities never hold the same
        /// parent object, not even an original and its Clone, and a change made through one
        /// entity's Parent is not seen by another.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// The setter casts, so assigning any IIdentifier other than a
        /// ViewEmployeeHistoryIdentifier throws InvalidCastException, and assigning null stores
        /// null.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                // Returns the same object held in uid, not a copy, so changing it through a cast
                // changes this entity's identity; Clone and GetHashCode still take no account of
                // it.
                return uid;
            }
            set
            {
                // A direct cast rather than an as cast, so a wrong identifier type fails here at
                // assignment instead of surfacing later; nothing else in the entity checks the
                // type of uid.
                this.uid = (ViewEmployeeHistoryIdentifier)value;
            }
        }

        /// <summary>
        /// Reads always return the company identifier created at construction, because the setter
        /// never writes to parent and ignores the value passed in.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                // Typed as IParentIdentifier but always the CompanyIdentifier made at
                // construction, which keeps it in line with what ParentIdentityType reports.
                return parent;
            }
            // The incoming value is never read, so callers cannot move a record to a different
            // company through this property.
            set
            {
                // The only effect of setting Parent is to restore an empty identifier when UID has
                // been set to null; a non-null UID is left unchanged.
                if (uid == null)
                {
                    // Example: set UID to null, then assign anything to Parent; uid becomes a new
                    // identifier whose Reference is the int default 0, and a later Validate no
                    // longer reports a missing UID.
                    this.uid = new ViewEmployeeHistoryIdentifier();
                }
            }
        }

        /// <summary>
        /// Fixed at true: every history record is treated as belonging to a company, matching
        /// ParentIdentityType.
        /// </summary>
        public virtual Boolean HasParent
        {
            get
            {
                return true;
            }
        }

        public virtual Type IdentityType
        {
            get
            {
                // This is the concrete type that UID's setter casts to, so an identifier built
                // from this type is one the setter will accept.
                return typeof(ViewEmployeeHistoryIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                // Matches the runtime type of the parent field, which never changes after
                // construction.
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Nullable counters and totals start at 0 rather than null, so a new record reads as zero
        /// history instead of unknown. HolEntitlementPeriod starts at 1, the only non-zero default.
        /// Strings, dates and SalarySacrificeDeductionAmount stay null or default.
        /// </summary>
        public ViewEmployeeHistoryEntity()
        {
            // TaxWeek, TaxMonth and TaxYearStart start at 0, but ProcessPeriod, the other short
            // column, is not set and stays null.
            this.TaxWeek = 0;
            this.TaxMonth = 0;
            this.TaxYearStart = 0;
            this.DirectorStatus = 0;
            this.Sensitivity = 0;
            this.PayStatus = 0;
            this.DepartmentReference = 0;
            // CCRef and DepartmentReference are plain ints, so these two assignments only repeat
            // the default of 0 they would have anyway.
            this.CCRef = 0;
            // Holiday counters start at 0, so a new record reports no holiday taken or owed rather
            // than an unknown amount.
            this.HolidaysTaken = 0;
            this.EmployeeEntitlement = 0;
            this.HolDayBF = 0;
            this.SLPriority = 0;
            this.SLProtEarns = 0;
            this.HolUnitsRemain = 0;
            this.HolUnitsTaken = 0;
            // The only non-zero seed; any code that treats a zero entitlement period as unset will
            // see every new record as set.
            this.HolEntitlementPeriod = 1;
            // P45 carried-in figures start at 0, so a record for an employee without prior
            // employment data reads as nothing brought forward.
            this.P45Gross = 0;
            this.P45Tax = 0;
            // Example: on a new record TotalGrossTD + 100 gives 100, whereas on a record whose
            // TotalGrossTD is null the same sum gives null, because nullable arithmetic propagates
            // null.
            this.TotalGrossTD = 0;
            this.NICGrossTD = 0;
            this.TaxGrossTD = 0;
            this.TotalTaxTD = 0;
            this.StdEarnsTD = 0;
            this.EmployerNICTD = 0;
            this.EmployeeNICTD = 0;
            this.SSPPaidTD = 0;
            this.SSPPaidInPIW = 0;
            this.SMPPaidTD = 0;
            this.SMPWksTD = 0;
            this.PensnEmployerTD = 0;
            this.PensnEmployeeTD = 0;
            this.HolPayTD = 0;
            this.NetPayTD = 0;
            this.SAPPaidTD = 0;
            this.SAPWksTD = 0;
            this.SPPPaidTD = 0;
            this.ShPPPaidTD = 0;
            this.SPPWksTD = 0;
            this.ShPPWksTD = 0;
            this.SPPAWksTD = 0;
            this.TotalBiKPaymentTD = 0;
            this.TotalTaxableBiKPaymentTD = 0;
            this.TotalNiableBiKPaymentTD = 0;
            this.SalarySacrificeTD = 0;
            // UserID starts at 0, not null, so a new record looks attributed to user 0 until it is
            // assigned.
            this.UserID = 0;
            this.DRPaidTD = 0;
            this.DRNiablePaidTD = 0;
        }

        /// <summary>
        /// PeriodStart, PeriodEnd and ProcessDate are non-nullable and not set by the constructor,
        /// so a new record holds DateTime.MinValue in each.
        /// </summary>
        [AccessColumnSource("PeriodStart")]
        public virtual System.DateTime PeriodStart { get; set; }

        [AccessColumnSource("PeriodEnd")]
        public virtual System.DateTime PeriodEnd { get; set; }

        /// <summary>
        /// A maximum length of -1 means no upper limit; MinimumLength 1 rejects an empty string,
        /// and a null value passes this check.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("HistoryRef")]
        public virtual string HistoryRef { get; set; }

        /// <summary>
        /// Nothing here checks that ProcessDate falls within PeriodStart to PeriodEnd, or that
        /// PeriodStart precedes PeriodEnd.
        /// </summary>
        [AccessColumnSource("ProcessDate")]
        public virtual System.DateTime ProcessDate { get; set; }

        /// <summary>
        /// Held as a short, so values above 32767 cannot be stored in TaxWeek, TaxMonth or
        /// TaxYearStart.
        /// </summary>
        [AccessColumnSource("TaxWeek")]
        public virtual Nullable<short> TaxWeek { get; set; }

        [AccessColumnSource("TaxMonth")]
        public virtual Nullable<short> TaxMonth { get; set; }

        [AccessColumnSource("TaxYearStart")]
        public virtual Nullable<short> TaxYearStart { get; set; }

        /// <summary>
        /// PaymentMethod and PaymentPeriod have no length rule, so an empty string passes
        /// validation here, unlike HistoryRef.
        /// </summary>
        [AccessColumnSource("PaymentMethod")]
        public virtual string PaymentMethod { get; set; }

        [AccessColumnSource("PaymentPeriod")]
        public virtual string PaymentPeriod { get; set; }

        [AccessColumnSource("ProcessPeriod")]
        public virtual Nullable<short> ProcessPeriod { get; set; }

        /// <summary>
        /// Only length is checked, so a single space passes as a Surname, while an empty string
        /// fails and null passes.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Surname")]
        public virtual string Surname { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Forename")]
        public virtual string Forename { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Title")]
        public virtual string Title { get; set; }

        /// <summary>
        /// Stored apart from Title, Forename and Surname; nothing in this class builds it from them
        /// or checks that they agree.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("TitleAndName")]
        public virtual string TitleAndName { get; set; }

        /// <summary>
        /// Each address line is checked on its own, so Address2 may be null while Address3 holds
        /// text.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Address1")]
        public virtual string Address1 { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Address2")]
        public virtual string Address2 { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Address3")]
        public virtual string Address3 { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Address4")]
        public virtual string Address4 { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Address5")]
        public virtual string Address5 { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Postcode")]
        public virtual string Postcode { get; set; }

        /// <summary>
        /// Only a length rule applies, so any non-empty text is accepted as an email address.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("EmailAddress")]
        public virtual string EmailAddress { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Telephone")]
        public virtual string Telephone { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Gender")]
        public virtual string Gender { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("MaritalStatus")]
        public virtual string MaritalStatus { get; set; }

        /// <summary>
        /// No format rule is attached here, only the same minimum length as the other text fields.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("NINumber")]
        public virtual string NINumber { get; set; }

        /// <summary>
        /// No length rule here, unlike the other name and identity text fields, so an empty
        /// WorksNumber passes validation.
        /// </summary>
        [AccessColumnSource("WorksNumber")]
        public virtual string WorksNumber { get; set; }

        /// <summary>
        /// The constructor sets DirectorStatus to 0 but leaves DateDirshipBegan null; nothing here
        /// links the status to the date.
        /// </summary>
        [AccessColumnSource("DirectorStatus")]
        public virtual Nullable<int> DirectorStatus { get; set; }

        [AccessColumnSource("Sensitivity")]
        public virtual Nullable<int> Sensitivity { get; set; }

        [AccessColumnSource("DateDirshipBegan")]
        public virtual Nullable<System.DateTime> DateDirshipBegan { get; set; }

        [AccessColumnSource("PayStatus")]
        public virtual Nullable<int> PayStatus { get; set; }

        /// <summary>
        /// Not set by the constructor, so UseAttachTables stays null on a new record, unlike
        /// PayStatus and the other status columns.
        /// </summary>
        [AccessColumnSource("UseAttachTables")]
        public virtual Nullable<int> UseAttachTables { get; set; }

        /// <summary>
        /// Unlike most numeric columns this is a non-nullable int, so a null in the source cannot
        /// be held and the value defaults to 0.
        /// </summary>
        [AccessColumnSource("DepartmentReference")]
        public virtual int DepartmentReference { get; set; }

        /// <summary>
        /// Text counterpart of DepartmentReference; the two are set separately, and nothing here
        /// keeps them in step.
        /// </summary>
        [AccessColumnSource("DeptReference")]
        public virtual string DeptReference { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("DepartmentName")]
        public virtual string DepartmentName { get; set; }

        /// <summary>
        /// Non-nullable, like DepartmentReference; CCReference below holds the text form.
        /// </summary>
        [AccessColumnSource("CCRef")]
        public virtual int CCRef { get; set; }

        /// <summary>
        /// CCReference has no length rule, while CCName beside it rejects an empty string.
        /// </summary>
        [AccessColumnSource("CCReference")]
        public virtual string CCReference { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CCName")]
        public virtual string CCName { get; set; }

        /// <summary>
        /// The manual NIC, SSP and SMP flags are not seeded by the constructor and stay null until
        /// assigned.
        /// </summary>
        [AccessColumnSource("ManualNICFlag")]
        public virtual Nullable<int> ManualNICFlag { get; set; }

        [AccessColumnSource("ManualSSPFlag")]
        public virtual Nullable<int> ManualSSPFlag { get; set; }

        [AccessColumnSource("ManualSMPFlag")]
        public virtual Nullable<int> ManualSMPFlag { get; set; }

        /// <summary>
        /// Held as double, so part days such as 0.5 can be recorded for holidays taken and
        /// entitlement.
        /// </summary>
        [AccessColumnSource("HolidaysTaken")]
        public virtual Nullable<double> HolidaysTaken { get; set; }

        [AccessColumnSource("EmployeeEntitlement")]
        public virtual Nullable<double> EmployeeEntitlement { get; set; }

        [AccessColumnSource("HolDayBF")]
        public virtual Nullable<double> HolDayBF { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("PayslipComment")]
        public virtual string PayslipComment { get; set; }

        /// <summary>
        /// SLFromDate and SLToDate are independent; nothing checks that the from date precedes the
        /// to date.
        /// </summary>
        [AccessColumnSource("SLFromDate")]
        public virtual Nullable<System.DateTime> SLFromDate { get; set; }

        [AccessColumnSource("SLToDate")]
        public virtual Nullable<System.DateTime> SLToDate { get; set; }

        [AccessColumnSource("SLPriority")]
        public virtual Nullable<int> SLPriority { get; set; }

        [AccessColumnSource("SLProtEarns")]
        public virtual Nullable<double> SLProtEarns { get; set; }

        /// <summary>
        /// Only length is checked, so the sort code's format is not validated here.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SortCode")]
        public virtual string SortCode { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("BankAcctNumber")]
        public virtual string BankAcctNumber { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("BankAcctName")]
        public virtual string BankAcctName { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("BldSocNumber")]
        public virtual string BldSocNumber { get; set; }

        /// <summary>
        /// The second set of bank details is validated field by field and independently of the
        /// first set, so it can be partly filled.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SecondSortCode")]
        public virtual string SecondSortCode { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SecondBankAcctNumber")]
        public virtual string SecondBankAcctNumber { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SecondBankAcctName")]
        public virtual string SecondBankAcctName { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SecondBldSocNumber")]
        public virtual string SecondBldSocNumber { get; set; }

        /// <summary>
        /// BACSReference carries no length rule, so an empty reference passes validation.
        /// </summary>
        [AccessColumnSource("BACSReference")]
        public virtual string BACSReference { get; set; }

        /// <summary>
        /// Like the other manual flags, ManualSAPFlag and ManualSPPFlag stay null on a new record.
        /// </summary>
        [AccessColumnSource("ManualSAPFlag")]
        public virtual Nullable<int> ManualSAPFlag { get; set; }

        [AccessColumnSource("ManualSPPFlag")]
        public virtual Nullable<int> ManualSPPFlag { get; set; }

        /// <summary>
        /// HolUnitsRemain and HolUnitsTaken are stored independently; nothing here recomputes one
        /// from the other or from EmployeeEntitlement.
        /// </summary>
        [AccessColumnSource("HolUnitsRemain")]
        public virtual Nullable<double> HolUnitsRemain { get; set; }

        [AccessColumnSource("HolUnitsTaken")]
        public virtual Nullable<double> HolUnitsTaken { get; set; }

        /// <summary>
        /// Set to 1 by the constructor, so a new record carries one entitlement period, not null or
        /// zero.
        /// </summary>
        [AccessColumnSource("HolEntitlementPeriod")]
        public virtual Nullable<int> HolEntitlementPeriod { get; set; }

        [AccessColumnSource("P45Gross")]
        public virtual Nullable<double> P45Gross { get; set; }

        [AccessColumnSource("P45Tax")]
        public virtual Nullable<double> P45Tax { get; set; }

        /// <summary>
        /// The to-date totals are stored as given; nothing in this class derives NetPayTD or
        /// TaxGrossTD from the other amounts.
        /// </summary>
        [AccessColumnSource("TotalGrossTD")]
        public virtual Nullable<double> TotalGrossTD { get; set; }

        [AccessColumnSource("NICGrossTD")]
        public virtual Nullable<double> NICGrossTD { get; set; }

        [AccessColumnSource("TaxGrossTD")]
        public virtual Nullable<double> TaxGrossTD { get; set; }

        [AccessColumnSource("TotalTaxTD")]
        public virtual Nullable<double> TotalTaxTD { get; set; }

        [AccessColumnSource("StdEarnsTD")]
        public virtual Nullable<double> StdEarnsTD { get; set; }

        [AccessColumnSource("EmployerNICTD")]
        public virtual Nullable<double> EmployerNICTD { get; set; }

        [AccessColumnSource("EmployeeNICTD")]
        public virtual Nullable<double> EmployeeNICTD { get; set; }

        [AccessColumnSource("SSPPaidTD")]
        public virtual Nullable<double> SSPPaidTD { get; set; }

        [AccessColumnSource("SSPPaidInPIW")]
        public virtual Nullable<double> SSPPaidInPIW { get; set; }

        [AccessColumnSource("SMPPaidTD")]
        public virtual Nullable<double> SMPPaidTD { get; set; }

        /// <summary>
        /// Week counts for SMP, SAP, SPP and ShPP are doubles, so part weeks can be held.
        /// </summary>
        [AccessColumnSource("SMPWksTD")]
        public virtual Nullable<double> SMPWksTD { get; set; }

        [AccessColumnSource("PensnEmployerTD")]
        public virtual Nullable<double> PensnEmployerTD { get; set; }

        [AccessColumnSource("PensnEmployeeTD")]
        public virtual Nullable<double> PensnEmployeeTD { get; set; }

        [AccessColumnSource("HolPayTD")]
        public virtual Nullable<double> HolPayTD { get; set; }

        [AccessColumnSource("NetPayTD")]
        public virtual Nullable<double> NetPayTD { get; set; }

        [AccessColumnSource("SAPPaidTD")]
        public virtual Nullable<double> SAPPaidTD { get; set; }

        [AccessColumnSource("SAPWksTD")]
        public virtual Nullable<double> SAPWksTD { get; set; }

        [AccessColumnSource("SPPPaidTD")]
        public virtual Nullable<double> SPPPaidTD { get; set; }

        [AccessColumnSource("ShPPPaidTD")]
        public virtual Nullable<double> ShPPPaidTD { get; set; }

        [AccessColumnSource("SPPWksTD")]
        public virtual Nullable<double> SPPWksTD { get; set; }

        [AccessColumnSource("ShPPWksTD")]
        public virtual Nullable<double> ShPPWksTD { get; set; }

        [AccessColumnSource("SPPAWksTD")]
        public virtual Nullable<double> SPPAWksTD { get; set; }

        /// <summary>
        /// TotalTaxableBiKPaymentTD and TotalNiableBiKPaymentTD are separate columns, not computed
        /// from TotalBiKPaymentTD.
        /// </summary>
        [AccessColumnSource("TotalBiKPaymentTD")]
        public virtual Nullable<double> TotalBiKPaymentTD { get; set; }

        [AccessColumnSource("TotalTaxableBiKPaymentTD")]
        public virtual Nullable<double> TotalTaxableBiKPaymentTD { get; set; }

        [AccessColumnSource("TotalNiableBiKPaymentTD")]
        public virtual Nullable<double> TotalNiableBiKPaymentTD { get; set; }

        /// <summary>
        /// EnterPaymentNotes has no length rule, so empty notes pass validation.
        /// </summary>
        [AccessColumnSource("EnterPaymentNotes")]
        public virtual string EnterPaymentNotes { get; set; }

        [AccessColumnSource("SalarySacrificeTD")]
        public virtual Nullable<double> SalarySacrificeTD { get; set; }

        [AccessColumnSource("UserID")]
        public virtual Nullable<int> UserID { get; set; }

        /// <summary>
        /// The only year-to-date style amount the constructor does not set, so it stays null until
        /// assigned.
        /// </summary>
        [AccessColumnSource("SalarySacrificeDeductionAmount")]
        public virtual Nullable<double> SalarySacrificeDeductionAmount { get; set; }

        [AccessColumnSource("DRPaidTD")]
        public virtual Nullable<double> DRPaidTD { get; set; }

        [AccessColumnSource("DRNiablePaidTD")]
        public virtual Nullable<double> DRNiablePaidTD { get; set; }

        /// <summary>
        /// Copies every mapped property to a new entity. The new entity gets fresh UID and Parent
        /// objects from its field initialisers, so the identifier's Reference is not carried over.
        /// Strings and nullable values are immutable, so the copy shares no mutable state with the
        /// original.
        /// </summary>
        public virtual object Clone()
        {
            // The initializer runs after the constructor, so its defaults are overwritten by the
            // original's values, nulls included: an original whose TaxWeek is null yields a copy
            // with null, not 0.
            return new ViewEmployeeHistoryEntity()
            {
                PeriodStart = PeriodStart,
                PeriodEnd = PeriodEnd,
                HistoryRef = HistoryRef,
                ProcessDate = ProcessDate,
                TaxWeek = TaxWeek,
                TaxMonth = TaxMonth,
                TaxYearStart = TaxYearStart,
                PaymentMethod = PaymentMethod,
                PaymentPeriod = PaymentPeriod,
                ProcessPeriod = ProcessPeriod,
                Surname = Surname,
                Forename = Forename,
                Title = Title,
                TitleAndName = TitleAndName,
                Address1 = Address1,
                Address2 = Address2,
                Address3 = Address3,
                Address4 = Address4,
                Address5 = Address5,
                Postcode = Postcode,
                EmailAddress = EmailAddress,
                Telephone = Telephone,
                Gender = Gender,
                MaritalStatus = MaritalStatus,
                NINumber = NINumber,
                WorksNumber = WorksNumber,
                DirectorStatus = DirectorStatus,
                Sensitivity = Sensitivity,
                DateDirshipBegan = DateDirshipBegan,
                PayStatus = PayStatus,
                UseAttachTables = UseAttachTables,
                DepartmentReference = DepartmentReference,
                DeptReference = DeptReference,
                DepartmentName = this.DepartmentName,
                CCRef = CCRef,
                CCReference = CCReference,
                CCName = CCName,
                ManualNICFlag = ManualNICFlag,
                ManualSSPFlag = ManualSSPFlag,
                ManualSMPFlag = ManualSMPFlag,
                HolidaysTaken = HolidaysTaken,
                EmployeeEntitlement = EmployeeEntitlement,
                HolDayBF = HolDayBF,
                PayslipComment = PayslipComment,
                SLFromDate = SLFromDate,
                SLToDate = SLToDate,
                SLPriority = SLPriority,
                SLProtEarns = SLProtEarns,
                SortCode = SortCode,
                BankAcctNumber = BankAcctNumber,
                BankAcctName = BankAcctName,
                BldSocNumber = BldSocNumber,
                SecondSortCode = SecondSortCode,
                SecondBankAcctNumber = SecondBankAcctNumber,
                SecondBankAcctName = SecondBankAcctName,
                SecondBldSocNumber = SecondBldSocNumber,
                BACSReference = BACSReference,
                ManualSAPFlag = ManualSAPFlag,
                ManualSPPFlag = ManualSPPFlag,
                HolUnitsRemain = HolUnitsRemain,
                HolUnitsTaken = HolUnitsTaken,
                HolEntitlementPeriod = HolEntitlementPeriod,
                P45Gross = P45Gross,
                P45Tax = P45Tax,
                TotalGrossTD = TotalGrossTD,
                NICGrossTD = NICGrossTD,
                TaxGrossTD = TaxGrossTD,
                TotalTaxTD = TotalTaxTD,
                StdEarnsTD = StdEarnsTD,
                EmployerNICTD = EmployerNICTD,
                EmployeeNICTD = EmployeeNICTD,
                SSPPaidTD = SSPPaidTD,
                SSPPaidInPIW = SSPPaidInPIW,
                SMPPaidTD = SMPPaidTD,
                SMPWksTD = SMPWksTD,
                PensnEmployerTD = PensnEmployerTD,
                PensnEmployeeTD = PensnEmployeeTD,
                HolPayTD = HolPayTD,
                NetPayTD = NetPayTD,
                SAPPaidTD = SAPPaidTD,
                SAPWksTD = SAPWksTD,
                SPPPaidTD = SPPPaidTD,
                ShPPPaidTD = ShPPPaidTD,
                SPPWksTD = SPPWksTD,
                ShPPWksTD = ShPPWksTD,
                SPPAWksTD = SPPAWksTD,
                TotalBiKPaymentTD = TotalBiKPaymentTD,
                TotalTaxableBiKPaymentTD = TotalTaxableBiKPaymentTD,
                TotalNiableBiKPaymentTD = TotalNiableBiKPaymentTD,
                EnterPaymentNotes = EnterPaymentNotes,
                SalarySacrificeTD = SalarySacrificeTD,
                UserID = UserID,
                SalarySacrificeDeductionAmount = SalarySacrificeDeductionAmount,
                DRPaidTD = DRPaidTD,
                DRNiablePaidTD = DRNiablePaidTD,
            };
        }

        /// <summary>
        /// Combines every mapped property in declaration order, starting from 37; the identifier is
        /// left out, so two rows with equal data and different References hash the same. Any change
        /// to a property alters the hash, so a record must not be changed while it is a key in a
        /// hashed collection. Equals is not overridden here, so equality stays by reference.
        /// </summary>
        public override int GetHashCode()
        {
            // Non-zero seed so that a record whose leading fields hash to zero still yields a
            // non-zero result.
            int hash = 37;

            // The running hash is passed by ref and updated by each call, so reordering these
            // calls may change the value produced for the same data.
            Entity.Hash(ref hash, this.PeriodStart);
            Entity.Hash(ref hash, this.PeriodEnd);
            Entity.Hash(ref hash, this.HistoryRef);
            Entity.Hash(ref hash, this.ProcessDate);
            Entity.Hash(ref hash, this.TaxWeek);
            Entity.Hash(ref hash, this.TaxMonth);
            Entity.Hash(ref hash, this.TaxYearStart);
            Entity.Hash(ref hash, this.PaymentMethod);
            Entity.Hash(ref hash, this.PaymentPeriod);
            Entity.Hash(ref hash, this.ProcessPeriod);
            Entity.Hash(ref hash, this.Surname);
            Entity.Hash(ref hash, this.Forename);
            Entity.Hash(ref hash, this.Title);
            Entity.Hash(ref hash, this.TitleAndName);
            Entity.Hash(ref hash, this.Address1);
            Entity.Hash(ref hash, this.Address2);
            Entity.Hash(ref hash, this.Address3);
            Entity.Hash(ref hash, this.Address4);
            Entity.Hash(ref hash, this.Address5);
            Entity.Hash(ref hash, this.Postcode);
            Entity.Hash(ref hash, this.EmailAddress);
            Entity.Hash(ref hash, this.Telephone);
            Entity.Hash(ref hash, this.Gender);
            Entity.Hash(ref hash, this.MaritalStatus);
            Entity.Hash(ref hash, this.NINumber);
            Entity.Hash(ref hash, this.WorksNumber);
            Entity.Hash(ref hash, this.DirectorStatus);
            Entity.Hash(ref hash, this.Sensitivity);
            Entity.Hash(ref hash, this.DateDirshipBegan);
            Entity.Hash(ref hash, this.PayStatus);
            Entity.Hash(ref hash, this.UseAttachTables);
            // DepartmentReference and CCRef are plain ints, so a record loaded with those columns
            // missing still contributes 0 here rather than null.
            Entity.Hash(ref hash, this.DepartmentReference);
            Entity.Hash(ref hash, this.DeptReference);
            Entity.Hash(ref hash, this.DepartmentName);
            Entity.Hash(ref hash, this.CCRef);
            Entity.Hash(ref hash, this.CCReference);
            Entity.Hash(ref hash, this.CCName);
            Entity.Hash(ref hash, this.ManualNICFlag);
            Entity.Hash(ref hash, this.ManualSSPFlag);
            Entity.Hash(ref hash, this.ManualSMPFlag);
            Entity.Hash(ref hash, this.HolidaysTaken);
            Entity.Hash(ref hash, this.EmployeeEntitlement);
            Entity.Hash(ref hash, this.HolDayBF);
            Entity.Hash(ref hash, this.PayslipComment);
            Entity.Hash(ref hash, this.SLFromDate);
            Entity.Hash(ref hash, this.SLToDate);
            Entity.Hash(ref hash, this.SLPriority);
            Entity.Hash(ref hash, this.SLProtEarns);
            Entity.Hash(ref hash, this.SortCode);
            Entity.Hash(ref hash, this.BankAcctNumber);
            Entity.Hash(ref hash, this.BankAcctName);
            Entity.Hash(ref hash, this.BldSocNumber);
            Entity.Hash(ref hash, this.SecondSortCode);
            Entity.Hash(ref hash, this.SecondBankAcctNumber);
            Entity.Hash(ref hash, this.SecondBankAcctName);
            Entity.Hash(ref hash, this.SecondBldSocNumber);
            Entity.Hash(ref hash, this.BACSReference);
            Entity.Hash(ref hash, this.ManualSAPFlag);
            Entity.Hash(ref hash, this.ManualSPPFlag);
            Entity.Hash(ref hash, this.HolUnitsRemain);
            Entity.Hash(ref hash, this.HolUnitsTaken);
            Entity.Hash(ref hash, this.HolEntitlementPeriod);
            Entity.Hash(ref hash, this.P45Gross);
            Entity.Hash(ref hash, this.P45Tax);
            Entity.Hash(ref hash, this.TotalGrossTD);
            Entity.Hash(ref hash, this.NICGrossTD);
            Entity.Hash(ref hash, this.TaxGrossTD);
            Entity.Hash(ref hash, this.TotalTaxTD);
            Entity.Hash(ref hash, this.StdEarnsTD);
            Entity.Hash(ref hash, this.EmployerNICTD);
            Entity.Hash(ref hash, this.EmployeeNICTD);
            Entity.Hash(ref hash, this.SSPPaidTD);
            Entity.Hash(ref hash, this.SSPPaidInPIW);
            Entity.Hash(ref hash, this.SMPPaidTD);
            Entity.Hash(ref hash, this.SMPWksTD);
            Entity.Hash(ref hash, this.PensnEmployerTD);
            Entity.Hash(ref hash, this.PensnEmployeeTD);
            Entity.Hash(ref hash, this.HolPayTD);
            Entity.Hash(ref hash, this.NetPayTD);
            Entity.Hash(ref hash, this.SAPPaidTD);
            Entity.Hash(ref hash, this.SAPWksTD);
            Entity.Hash(ref hash, this.SPPPaidTD);
            Entity.Hash(ref hash, this.ShPPPaidTD);
            Entity.Hash(ref hash, this.SPPWksTD);
            Entity.Hash(ref hash, this.ShPPWksTD);
            Entity.Hash(ref hash, this.SPPAWksTD);
            Entity.Hash(ref hash, this.TotalBiKPaymentTD);
            Entity.Hash(ref hash, this.TotalTaxableBiKPaymentTD);
            Entity.Hash(ref hash, this.TotalNiableBiKPaymentTD);
            Entity.Hash(ref hash, this.EnterPaymentNotes);
            Entity.Hash(ref hash, this.SalarySacrificeTD);
            Entity.Hash(ref hash, this.UserID);
            Entity.Hash(ref hash, this.SalarySacrificeDeductionAmount);
            Entity.Hash(ref hash, this.DRPaidTD);
            // The last mapped column; a new property must be added both here and in Clone, or
            // copies will differ from originals without any change in hash.
            Entity.Hash(ref hash, this.DRNiablePaidTD);

            // The result is exactly what Entity.Hash left after the final column, with no further
            // mixing step.
            return hash;
        }

        /// <summary>
        /// Lazy iterator: nothing runs until the results are enumerated, and the UID check is
        /// reported before any attribute-based results.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Reads the virtual UID property rather than the field, so a subclass that overrides
            // UID decides what counts as missing.
            if (UID == null)
            {
                // Parent is passed with the result, and it is never null, because its setter never
                // clears it.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The loop variable is the concrete ValidationResult type, so each item from
            // EntityValidator is cast on enumeration and an item of another IValidationResult type
            // would throw InvalidCastException.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                // Results are passed on unchanged after any UID result; a caller that stops after
                // the first item never triggers the attribute checks.
                yield return result;
            }
        }
    }
}
