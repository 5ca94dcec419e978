/*
 * Holds one employee history record as a flat set of nullable payroll totals, personal details,
 * department and cost-centre references, and holiday and loan settings, each tagged with the
 * column it maps to. The record's identity lives in an EmployeeHistoryIdentifier. Its link to a
 * parent update-history row is not stored on its own: it is read from, and written into, that
 * identifier's HistoryRef, so a Parent read reflects the current UID. The constructor seeds zeros
 * and default statuses. Validate lazily reports empty strings and then adds the shared
 * EntityValidator results. Clone copies each column-mapped value and passes the four nested
 * entities through Entity.NestedClone, and GetHashCode folds the same values in the same order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Employee History Entity
    /// </summary>
    [AccessTableSource("sgtbl_EmployeeCumulativeHistory sgtbl_EmployeeHistory")]
    [MetadataType(typeof(EmployeeHistoryEntityMetadata))]
    public class EmployeeHistoryEntity : IDomainEntity
    {
        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the backing identifier itself, not a copy, so changes made through the
            // returned reference, including to HistoryRef, alter this record's identity and the
            // value Parent reports next.
            get { return uid; }
            // The explicit cast accepts null, but throws InvalidCastException for any IIdentifier
            // that is not an EmployeeHistoryIdentifier, so callers must supply the type that
            // IdentityType reports.
            set { uid = (EmployeeHistoryIdentifier)value; }
        }
        /// <summary>
        /// Starts populated, so a new entity has an identifier and a Parent read or write works
        /// before anything is assigned.
        /// </summary>
        EmployeeHistoryIdentifier uid = new EmployeeHistoryIdentifier();

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public virtual IParentIdentifier Parent
        {
            // Rebuilds the parent link from the identifier on every read instead of keeping it
            // separately; the identifier's HistoryRef is the one place the link is held.
            get
            {
                // When UID has been set to null the copy is skipped, and the object returned still
                // carries whatever HistoryReference it last received.
                if (uid != null)
                {
                    parent.HistoryReference = uid.HistoryRef;
                }
                // The same UpdateHistoryIdentifier instance is returned on each read, so a
                // reference kept from an earlier read is overwritten by the next read rather than
                // staying a snapshot.
                return parent;
            }
            // Writes only into the identifier and leaves the parent field alone; the next read
            // copies the new HistoryRef across into it.
            set
            {
                // A null UID is replaced with a fresh identifier so the link has somewhere to
                // live, which means setting Parent on such a record also gives it a blank UID.
                if (uid == null) { uid = new EmployeeHistoryIdentifier(); }
                // A null value clears the link. Otherwise only HistoryReference is taken from the
                // given object; the object itself is not kept, so later changes to it do not reach
                // this entity.
                uid.HistoryRef = value != null ? (value as UpdateHistoryIdentifier).HistoryReference : null;
            }
        }
        /// <summary>
        /// Shared return object for Parent; it holds nothing beyond what the getter copies into it.
        /// </summary>
        UpdateHistoryIdentifier parent = new UpdateHistoryIdentifier();

        /// <summary>
        /// Gets a value indicating whether this instance has parent.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has parent; otherwise, <c>false</c>.
        /// </value>
        public virtual bool HasParent => true;

        /// <summary>
        /// Matches the cast in the UID setter: assigning any other identifier type to UID fails.
        /// </summary>
        public virtual Type IdentityType => typeof(EmployeeHistoryIdentifier);

        /// <summary>
        /// Names the type whose HistoryReference the Parent setter reads.
        /// </summary>
        public virtual Type ParentIdentityType => typeof(UpdateHistoryIdentifier);

        /// <summary>
        /// Runs lazily as an iterator. Nothing is checked until the caller enumerates, and each
        /// failure is yielded as soon as it is found, so a caller that stops after the first result
        /// never runs the later checks or the EntityValidator pass.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // UID is null only after an explicit null assignment, because the field starts
            // populated. The result still carries that null UID and the current Parent.
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }
            // Each string check fires only when the context asks for that property and the value
            // is exactly the empty string; null passes. For example, Surname = "" yields one
            // result naming Surname, while Surname = null yields none.
            if (validationContext.ShouldValidate(nameof(Surname))
                && Surname != null && Surname == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(Surname), UID, Parent);
            }
            if (validationContext.ShouldValidate(nameof(Forename))
                && Forename != null && Forename == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(Forename), UID, Parent);
            }
            if (validationContext.ShouldValidate(nameof(Title))
                && Title != null && Title == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(Title), UID, Parent);
            }
            if (validationContext.ShouldValidate(nameof(NINumber))
                && NINumber != null && NINumber == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(NINumber), UID, Parent);
            }
            if (validationContext.ShouldValidate(nameof(DepartmentName))
                && DepartmentName != null && DepartmentName == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(DepartmentName), UID, Parent);
            }
            if (validationContext.ShouldValidate(nameof(CCName))
                && CCName != null && CCName == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(CCName), UID, Parent);
            }
            // These seven checks cover the same seven string properties that carry the
            // StringLength attribute. WorksNumber, DeptReference, CCReference, EnterPaymentNotes
            // and WorkplacePostCode are not checked, so keep both lists in step when adding a
            // field.
            if (validationContext.ShouldValidate(nameof(PayslipComment))
                && PayslipComment != null && PayslipComment == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", nameof(PayslipComment), UID, Parent);
            }
			// Appends whatever the shared EntityValidator reports for this entity under the same
			// context. Its results come after the field checks above and are passed through as
			// they arrive, without removing any that repeat a field already reported.
			foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeHistoryEntity" /> class.
        /// </summary>
        public EmployeeHistoryEntity()
        {
            // The nested entities are created up front, so Clone has targets to copy into and a
            // new instance's address, contact and bank fields can be set straight away.
            Address = new AddressEntity();
            Contact = new ContactDetailsEntity();
            // Two bank account slots, kept as separate objects, each of which Clone handles on its
            // own.
            AccountDetails0 = new BankAccountEntity();
            AccountDetails1 = new BankAccountEntity();
            // Money and week totals start at zero rather than null, so a new record reads as
            // nothing paid; a null in these nullable fields arises only when something assigns it.
            P45Gross = 0.0;
            P45Tax = 0.0;
            TotalGrossToDate = 0.0;
            NiableGrossToDate = 0.0;
            TaxableGrossToDate = 0.0;
            TotalTaxToDate = 0.0;
            StandardEarningsToDate = 0.0;
            EmployerNICToDate = 0.0;
            EmployeeNICToDate = 0.0;
            SSPPaidToDate = 0.0;
            SSPWeeksPaid = 0.0;
            SSPPaid = 0.0;
            SMPPaidToDate = 0.0;
            SMPWeeksToDate = 0.0;
            EmployerPensionToDate = 0.0;
            EmployeePensionToDate = 0.0;
            AdvancedPayToDate = 0.0;
            NetPayToDate = 0.0;
            SAPPaidToDate = 0.0;
            SAPWeeksToDate = 0.0;
            SPPPaidToDate = 0.0;
            SPPWeeksToDate = 0.0;
            SPPAWeeksToDate = 0.0;
            SalarySacrificeToDate = 0.0;
            EarningsToLELToDate = 0.0;
            EarningsToPTToDate = 0.0;
            EarningsToUAPToDate = 0.0;
            EarningsToUELToDate = 0.0;
            StudentLoanRepaidToDate = 0.0;
            PostgraduateLoanRepaidToDate = 0.0;
            SMPRecoveredToDate = 0.0;
            SMPCompensationToDate = 0.0;
            SPPRecoveredToDate = 0.0;
            SPPCompensationToDate = 0.0;
            SAPRecoveredToDate = 0.0;
            SAPCompensationToDate = 0.0;
            ShPPPaidTD = 0.0;
            ShPPWks = 0.0;
            ShPPRecovdTD = 0.0;
            ShPPNICCompTD = 0.0;
            ForeignTaxCreditTD = 0.0;
            AdjustedTaxPaidTD = 0.0;
            TotalBiKPaymentTD = 0.0;
            TotalTaxableBiKPaymentTD = 0.0;
            TotalNiableBiKPaymentTD = 0.0;
            DRPaidTD = 0.0;
            DRNiablePaidTD = 0.0;
            // The two APC totals are int?, so they take the integer 0 rather than 0.0.
            APCEmployerTD = 0;
            APCEmployeeTD = 0;
            SPBPPaidTD = 0.0;
            SPBPRecovdTD = 0.0;
            SPBPNICCompTD = 0.0;
            SPBPWks = 0.0;
            // Enum fields get explicit starting values: no director status and a live pay status.
            DirectorStatus = DirectorStatus.NotSet;
            // Sensitivity, both reference numbers and both loan priorities start at 0, while the
            // matching string references and names stay null.
            Sensitivity = 0;
            PayStatus = PayStatus.Live;
            DepartmentReference = 0;
            CCRef = 0;
            HolidaysTaken = 0.0;
            EmployeeEntitlement = 0.0;
            HolDayBF = 0.0;
            // No DateTime? is set here, so the student loan dates, the PGLR dates and
            // DateDirshipBegan all start null.
            StudentLoanPriority = 0;
            StudentLoanProtectedEarnings = 0.0;
            HolUnitsRemain = 0.0;
            HolUnitsTaken = 0.0;
            // The only value seeded to 1 rather than 0.
            HolEntitlementPeriod = 1;
            // Flags named here are set to false, which is already their default; other flags such
            // as ManualNIC and UseAttachTables are left at that same default without being named.
            StarterForFPS = false;
            ManualShPPFlag = false;
            PGLRPriority = 0;
            PGLRProtEarnings = 0.0;
        }

        /// <summary>
        /// The four nested entities carry no column mapping and are left out of GetHashCode; Clone
        /// handles them through Entity.NestedClone instead of plain assignment.
        /// </summary>
        public virtual AddressEntity Address { get; set; }
        public virtual ContactDetailsEntity Contact { get; set; }
        public virtual BankAccountEntity AccountDetails0 { get; set; }
        public virtual BankAccountEntity AccountDetails1 { get; set; }

        /// <summary>
        /// Each AccessColumnSource names its column explicitly, so renaming a property leaves its
        /// mapping unchanged; several property names differ from their columns.
        /// </summary>
        [AccessColumnSource("P45Gross")]
        public virtual double? P45Gross { get; set; }
        [AccessColumnSource("P45Tax")]
        public virtual double? P45Tax { get; set; }
        [AccessColumnSource("TotalGrossTD")]
        public virtual double? TotalGrossToDate { get; set; }
        [AccessColumnSource("NICGrossTD")]
        public virtual double? NiableGrossToDate { get; set; }
        [AccessColumnSource("TaxGrossTD")]
        public virtual double? TaxableGrossToDate { get; set; }
        [AccessColumnSource("TotalTaxTD")]
        public virtual double? TotalTaxToDate { get; set; }
        [AccessColumnSource("StdEarnsTD")]
        public virtual double? StandardEarningsToDate { get; set; }
        [AccessColumnSource("EmployerNICTD")]
        public virtual double? EmployerNICToDate { get; set; }
        [AccessColumnSource("EmployeeNICTD")]
        public virtual double? EmployeeNICToDate { get; set; }
        [AccessColumnSource("SSPPaidTD")]
        public virtual double? SSPPaidToDate { get; set; }
        /// <summary>
        /// SSPPaid sits beside SSPPaidTD as a separate column, and the constructor, Clone and
        /// GetHashCode each handle the two independently.
        /// </summary>
        [AccessColumnSource("SSPWks")]
        public virtual double? SSPWeeksPaid { get; set; }
        [AccessColumnSource("SSPPaid")]
        public virtual double? SSPPaid { get; set; }
        [AccessColumnSource("SMPPaidTD")]
        public virtual double? SMPPaidToDate { get; set; }
        [AccessColumnSource("SMPWks")]
        public virtual double? SMPWeeksToDate { get; set; }
        [AccessColumnSource("PensnEmployerTD")]
        public virtual double? EmployerPensionToDate { get; set; }
        [AccessColumnSource("PensnEmployeeTD")]
        public virtual double? EmployeePensionToDate { get; set; }
        /// <summary>
        /// The column is HolPayTD even though the property is AdvancedPayToDate; keep the attribute
        /// when renaming.
        /// </summary>
        [AccessColumnSource("HolPayTD")]
        public virtual double? AdvancedPayToDate { get; set; }
        [AccessColumnSource("NetPayTD")]
        public virtual double? NetPayToDate { get; set; }
        [AccessColumnSource("SAPPaidTD")]
        public virtual double? SAPPaidToDate { get; set; }
        [AccessColumnSource("SAPWks")]
        public virtual double? SAPWeeksToDate { get; set; }
        [AccessColumnSource("SPPPaidTD")]
        public virtual double? SPPPaidToDate { get; set; }
        [AccessColumnSource("SPPWks")]
        public virtual double? SPPWeeksToDate { get; set; }
        [AccessColumnSource("SPPAWks")]
        public virtual double? SPPAWeeksToDate { get; set; }
        [AccessColumnSource("SalarySacTD")]
        public virtual double? SalarySacrificeToDate { get; set; }
        [AccessColumnSource("NICEarnsToLEL")]
        public virtual double? EarningsToLELToDate { get; set; }
        /// <summary>
        /// Mapped to the NICEarnsToET column, not a column named after PT.
        /// </summary>
        [AccessColumnSource("NICEarnsToET")]
        public virtual double? EarningsToPTToDate { get; set; }
        [AccessColumnSource("NICEarnsToUAP")]
        public virtual double? EarningsToUAPToDate { get; set; }
        [AccessColumnSource("NICEarnsToUEL")]
        public virtual double? EarningsToUELToDate { get; set; }
        [AccessColumnSource("SLRPaidTD")]
        public virtual double? StudentLoanRepaidToDate { get; set; }
        [AccessColumnSource("PGLRPaidTD")]
        public virtual double? PostgraduateLoanRepaidToDate { get; set; }
        [AccessColumnSource("SMPRecovdTD")]
        public virtual double? SMPRecoveredToDate { get; set; }
        [AccessColumnSource("SMPNICCompTD")]
        public virtual double? SMPCompensationToDate { get; set; }
        [AccessColumnSource("SPPRecovdTD")]
        public virtual double? SPPRecoveredToDate { get; set; }
        [AccessColumnSource("SPPNICCompTD")]
        public virtual double? SPPCompensationToDate { get; set; }
        [AccessColumnSource("SAPRecovdTD")]
        public virtual double? SAPRecoveredToDate { get; set; }
        [AccessColumnSource("SAPNICCompTD")]
        public virtual double? SAPCompensationToDate { get; set; }
        [AccessColumnSource("ShPPPaidTD")]
        public virtual double? ShPPPaidTD { get; set; }
        [AccessColumnSource("ShPPWks")]
        public virtual double? ShPPWks { get; set; }
        [AccessColumnSource("ShPPRecovdTD")]
        public virtual double? ShPPRecovdTD { get; set; }
        [AccessColumnSource("ShPPNICCompTD")]
        public virtual double? ShPPNICCompTD { get; set; }

        [AccessColumnSource("ForeignTaxCreditTD")]
        public virtual double? ForeignTaxCreditTD { get; set; }

        [AccessColumnSource("AdjustedTaxPaidTD")]
        public virtual double? AdjustedTaxPaidTD { get; set; }

        [AccessColumnSource("TotalBiKPaymentTD")]
        public virtual double? TotalBiKPaymentTD { get; set; }

        [AccessColumnSource("TotalTaxableBiKPaymentTD")]
        public virtual double? TotalTaxableBiKPaymentTD { get; set; }

        [AccessColumnSource("TotalNiableBiKPaymentTD")]
        public virtual double? TotalNiableBiKPaymentTD { get; set; }

        [AccessColumnSource("DRPaidTD")]
        public virtual double? DRPaidTD { get; set; }
        [AccessColumnSource("DRNiablePaidTD")]
        public virtual double? DRNiablePaidTD { get; set; }

        /// <summary>
        /// Whole-number totals, unlike the other to-date amounts, which are double?.
        /// </summary>
        [AccessColumnSource("APCEmployerTD")]
        public virtual int? APCEmployerTD { get; set; }
        [AccessColumnSource("APCEmployeeTD")]
        public virtual int? APCEmployeeTD { get; set; }

        [AccessColumnSource("SPBPPaidTD")]
        public virtual double? SPBPPaidTD { get; set; }
        [AccessColumnSource("SPBPRecovdTD")]
        public virtual double? SPBPRecovdTD { get; set; }
        [AccessColumnSource("SPBPNICCompTD")]
        public virtual double? SPBPNICCompTD { get; set; }
        [AccessColumnSource("SPBPWks")]
        public virtual double? SPBPWks { get; set; }

        /// <summary>
        /// Validate rejects only the empty string for this property; null is accepted by that
        /// check.
        /// </summary>
        [AccessColumnSource("Surname")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string Surname { get; set; }
        [AccessColumnSource("Forename")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string Forename { get; set; }
        [AccessColumnSource("Title")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string Title { get; set; }
        /// <summary>
        /// Gender and MaritalStatus are non-nullable enums that the constructor does not set, so a
        /// new instance holds each enum's zero value.
        /// </summary>
        [AccessColumnSource("Gender")]
        public virtual Gender Gender { get; set; }
        [AccessColumnSource("MaritalStatus")]
        public virtual MaritalStatus MaritalStatus { get; set; }
        [AccessColumnSource("NINumber")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string NINumber { get; set; }
        [AccessColumnSource("WorksNumber")]
        public virtual string WorksNumber { get; set; }

        [AccessColumnSource("DirectorStatus")]
        public virtual DirectorStatus DirectorStatus { get; set; }
        [AccessColumnSource("Sensitivity")]
        public virtual int? Sensitivity { get; set; }
        [AccessColumnSource("DateDirshipBegan")]
        public virtual DateTime? DateDirshipBegan { get; set; }
        [AccessColumnSource("PayStatus")]
        public virtual PayStatus PayStatus { get; set; }
        [AccessColumnSource("UseAttachTables")]
        public virtual bool UseAttachTables { get; set; }
        /// <summary>
        /// Numeric department key, kept alongside the separate DeptReference string column. Both
        /// are copied and hashed independently, and nothing here keeps them in step.
        /// </summary>
        [AccessColumnSource("DepartmentReference")]
        public virtual int DepartmentReference { get; set; }
        [AccessColumnSource("DeptReference")]
        public virtual string DeptReference { get; set; }

        [AccessColumnSource("DepartmentName")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string DepartmentName { get; set; }
        /// <summary>
        /// Same pairing as the department fields: an int CCRef and a string CCReference, each
        /// mapped to its own column.
        /// </summary>
        [AccessColumnSource("CCRef")]
        public virtual int CCRef { get; set; }
        [AccessColumnSource("CCReference")]
        public virtual string CCReference { get; set; }
        [AccessColumnSource("CCName")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string CCName { get; set; }

        /// <summary>
        /// These three flags map to columns whose names add a Flag suffix to the property name.
        /// </summary>
        [AccessColumnSource("ManualNICFlag")]
        public virtual Boolean ManualNIC { get; set; }
        [AccessColumnSource("ManualSSPFlag")]
        public virtual Boolean ManualSSP { get; set; }
        [AccessColumnSource("ManualSMPFlag")]
        public virtual Boolean ManualSMP { get; set; }
        /// <summary>
        /// Holiday amounts are double?, so they can hold fractional values or null.
        /// </summary>
        [AccessColumnSource("HolidaysTaken")]
        public virtual double? HolidaysTaken { get; set; }
        [AccessColumnSource("EmployeeEntitlement")]
        public virtual double? EmployeeEntitlement { get; set; }

        [AccessColumnSource("HolDayBF")]
        public virtual double? HolDayBF { get; set; }

        [AccessColumnSource("PayslipComment")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
        public virtual string PayslipComment { get; set; }

        [AccessColumnSource("SLFromDate")]
        public virtual DateTime? StudentLoanFromDate { get; set; }
        [AccessColumnSource("SLToDate")]
        public virtual DateTime? StudentLoanToDate { get; set; }
        [AccessColumnSource("SLPriority")]
        public virtual int? StudentLoanPriority { get; set; }
        [AccessColumnSource("SLProtEarns")]
        public virtual double? StudentLoanProtectedEarnings { get; set; }

        /// <summary>
        /// ManualSAP and ManualSPP are left at false by the constructor, while ManualShPPFlag is
        /// set to false there explicitly; the result is the same.
        /// </summary>
        [AccessColumnSource("ManualSAPFlag")]
        public virtual bool ManualSAP { get; set; }
        [AccessColumnSource("ManualSPPFlag")]
        public virtual bool ManualSPP { get; set; }
        [AccessColumnSource("HolUnitsRemain")]
        public virtual double? HolUnitsRemain { get; set; }
        [AccessColumnSource("HolUnitsTaken")]
        public virtual double? HolUnitsTaken { get; set; }
        [AccessColumnSource("HolEntitlementPeriod")]
        public virtual int? HolEntitlementPeriod { get; set; }

        [AccessColumnSource("EnterPaymentNotes")]
        public virtual string EnterPaymentNotes { get; set; }

        [AccessColumnSource("StarterForFPS")]
        public virtual bool StarterForFPS { get; set; }

        [AccessColumnSource("ManualShPPFlag")]
        public virtual bool ManualShPPFlag { get; set; }

        [AccessColumnSource("PGLRFromDate")]
        public virtual DateTime? PGLRFromDate { get; set; }

        [AccessColumnSource("PGLRToDate")]
        public virtual DateTime? PGLRToDate { get; set; }

        /// <summary>
        /// Stored as short?, narrower than the int? StudentLoanPriority, so the two loan priorities
        /// cannot always be assigned to each other without a cast.
        /// </summary>
        [AccessColumnSource("PGLRPriority")]
        public virtual short? PGLRPriority { get; set; }

        [AccessColumnSource("PGLRProtEarnings")]
        public virtual double? PGLRProtEarnings { get; set; }

        // Workplace Post Code
        [AccessColumnSource("WorkplacePostCode")]
        public virtual string WorkplacePostCode { get; set; }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The constructor runs first and the initializer then overwrites its seeded values, so
            // a null total in the source stays null in the copy instead of becoming 0.0. UID and
            // Parent are not copied: the clone keeps the new identifier its field initializer
            // created, so it has no history link until one is assigned.
            EmployeeHistoryEntity clobj = new EmployeeHistoryEntity()
            {
                P45Gross = this.P45Gross,
                P45Tax = this.P45Tax,
                TotalGrossToDate = this.TotalGrossToDate,
                NiableGrossToDate = this.NiableGrossToDate,
                TaxableGrossToDate = this.TaxableGrossToDate,
                TotalTaxToDate = this.TotalTaxToDate,
                StandardEarningsToDate = this.StandardEarningsToDate,
                EmployerNICToDate = this.EmployerNICToDate,
                EmployeeNICToDate = this.EmployeeNICToDate,
                SSPPaidToDate = this.SSPPaidToDate,
                SSPWeeksPaid = this.SSPWeeksPaid,
                SSPPaid = this.SSPPaid,
                SMPPaidToDate = this.SMPPaidToDate,
                SMPWeeksToDate = this.SMPWeeksToDate,
                EmployerPensionToDate = this.EmployerPensionToDate,
                EmployeePensionToDate = this.EmployeePensionToDate,
                AdvancedPayToDate = this.AdvancedPayToDate,
                NetPayToDate = this.NetPayToDate,
                SAPPaidToDate = this.SAPPaidToDate,
                SAPWeeksToDate = this.SAPWeeksToDate,
                SPPPaidToDate = this.SPPPaidToDate,
                SPPWeeksToDate = this.SPPWeeksToDate,
                SPPAWeeksToDate = this.SPPAWeeksToDate,
                SalarySacrificeToDate = this.SalarySacrificeToDate,
                EarningsToLELToDate = this.EarningsToLELToDate,
                EarningsToPTToDate = this.EarningsToPTToDate,
                EarningsToUAPToDate = this.EarningsToUAPToDate,
                EarningsToUELToDate = this.EarningsToUELToDate,
                StudentLoanRepaidToDate = this.StudentLoanRepaidToDate,
                PostgraduateLoanRepaidToDate = this.PostgraduateLoanRepaidToDate,
                SMPRecoveredToDate = this.SMPRecoveredToDate,
                SMPCompensationToDate = this.SMPCompensationToDate,
                SPPRecoveredToDate = this.SPPRecoveredToDate,
                SPPCompensationToDate = this.SPPCompensationToDate,
                SAPRecoveredToDate = this.SAPRecoveredToDate,
                SAPCompensationToDate = this.SAPCompensationToDate,
                ShPPPaidTD = this.ShPPPaidTD,
                ShPPWks = this.ShPPWks,
                ShPPRecovdTD = this.ShPPRecovdTD,
                ShPPNICCompTD = this.ShPPNICCompTD,
                ForeignTaxCreditTD = this.ForeignTaxCreditTD,
                AdjustedTaxPaidTD = this.AdjustedTaxPaidTD,
                TotalBiKPaymentTD = this.TotalBiKPaymentTD,
                TotalTaxableBiKPaymentTD = this.TotalTaxableBiKPaymentTD,
                TotalNiableBiKPaymentTD = this.TotalNiableBiKPaymentTD,
                DRPaidTD = this.DRPaidTD,
                DRNiablePaidTD = this.DRNiablePaidTD,
                APCEmployerTD = this.APCEmployerTD,
                APCEmployeeTD = this.APCEmployeeTD,
                SPBPPaidTD = this.SPBPPaidTD,
                SPBPRecovdTD = this.SPBPRecovdTD,
                SPBPNICCompTD = this.SPBPNICCompTD,
                SPBPWks = this.SPBPWks,
                Surname = this.Surname,
                Forename = this.Forename,
                Title = this.Title,
                Gender = this.Gender,
                MaritalStatus = this.MaritalStatus,
                NINumber = this.NINumber,
                WorksNumber = this.WorksNumber,
                DirectorStatus = this.DirectorStatus,
                Sensitivity = this.Sensitivity,
                DateDirshipBegan = this.DateDirshipBegan,
                PayStatus = this.PayStatus,
                UseAttachTables = this.UseAttachTables,
                DepartmentReference = this.DepartmentReference,
                DeptReference = this.DeptReference,
                DepartmentName = this.DepartmentName,
                CCRef = this.CCRef,
                CCReference = this.CCReference,
                CCName = this.CCName,
                ManualNIC = this.ManualNIC,
                ManualSSP = this.ManualSSP,
                ManualSMP = this.ManualSMP,
                HolidaysTaken = this.HolidaysTaken,
                EmployeeEntitlement = this.EmployeeEntitlement,
                HolDayBF = this.HolDayBF,
                PayslipComment = this.PayslipComment,
                StudentLoanFromDate = this.StudentLoanFromDate,
                StudentLoanToDate = this.StudentLoanToDate,
                StudentLoanPriority = this.StudentLoanPriority,
                StudentLoanProtectedEarnings = this.StudentLoanProtectedEarnings,
                ManualSAP = this.ManualSAP,
                ManualSPP = this.ManualSPP,
                HolUnitsRemain = this.HolUnitsRemain,
                HolUnitsTaken = this.HolUnitsTaken,
                HolEntitlementPeriod = this.HolEntitlementPeriod,
                EnterPaymentNotes = this.EnterPaymentNotes,
                StarterForFPS = this.StarterForFPS,
                ManualShPPFlag = this.ManualShPPFlag,
                PGLRFromDate = this.PGLRFromDate,
                PGLRToDate = this.PGLRToDate,
                PGLRPriority = this.PGLRPriority,
                PGLRProtEarnings = this.PGLRProtEarnings,
                WorkplacePostCode = this.WorkplacePostCode,
            };

            // Each nested entity is passed to Entity.NestedClone with the clone's freshly
            // constructed instance as the first argument and the source's as the second. Whatever
            // the call returns replaces the clone's property.
            clobj.Address = Entity.NestedClone<AddressEntity>(clobj.Address, this.Address, true);
            clobj.Contact = Entity.NestedClone<ContactDetailsEntity>(clobj.Contact, this.Contact, true);
            clobj.AccountDetails0 = Entity.NestedClone<BankAccountEntity>(clobj.AccountDetails0, this.AccountDetails0, true);
            clobj.AccountDetails1 = Entity.NestedClone<BankAccountEntity>(clobj.AccountDetails1, this.AccountDetails1, true);

            // Strings and DateTime? values were copied by assignment. Strings are immutable and
            // DateTime is a value type, so the copy cannot be changed through the source for these
            // fields.
            return clobj;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override int GetHashCode()
        {
            // Starts from a fixed seed of 37 and lets Entity.Hash fold in each column-mapped value
            // in turn through the ref parameter, in the same order the properties are declared and
            // cloned.
            int hash = 37;
            Entity.Hash(ref hash, P45Gross);
            Entity.Hash(ref hash, P45Tax);
            Entity.Hash(ref hash, TotalGrossToDate);
            Entity.Hash(ref hash, NiableGrossToDate);
            Entity.Hash(ref hash, TaxableGrossToDate);
            Entity.Hash(ref hash, TotalTaxToDate);
            Entity.Hash(ref hash, StandardEarningsToDate);
            Entity.Hash(ref hash, EmployerNICToDate);
            Entity.Hash(ref hash, EmployeeNICToDate);
            Entity.Hash(ref hash, SSPPaidToDate);
            Entity.Hash(ref hash, SSPWeeksPaid);
            Entity.Hash(ref hash, SSPPaid);
            Entity.Hash(ref hash, SMPPaidToDate);
            Entity.Hash(ref hash, SMPWeeksToDate);
            Entity.Hash(ref hash, EmployerPensionToDate);
            Entity.Hash(ref hash, EmployeePensionToDate);
            Entity.Hash(ref hash, AdvancedPayToDate);
            Entity.Hash(ref hash, NetPayToDate);
            Entity.Hash(ref hash, SAPPaidToDate);
            Entity.Hash(ref hash, SAPWeeksToDate);
            Entity.Hash(ref hash, SPPPaidToDate);
            Entity.Hash(ref hash, SPPWeeksToDate);
            Entity.Hash(ref hash, SPPAWeeksToDate);
            Entity.Hash(ref hash, SalarySacrificeToDate);
            Entity.Hash(ref hash, EarningsToLELToDate);
            Entity.Hash(ref hash, EarningsToPTToDate);
            Entity.Hash(ref hash, EarningsToUAPToDate);
            Entity.Hash(ref hash, EarningsToUELToDate);
            Entity.Hash(ref hash, StudentLoanRepaidToDate);
            Entity.Hash(ref hash, PostgraduateLoanRepaidToDate);
            Entity.Hash(ref hash, SMPRecoveredToDate);
            Entity.Hash(ref hash, SMPCompensationToDate);
            Entity.Hash(ref hash, SPPRecoveredToDate);
            Entity.Hash(ref hash, SPPCompensationToDate);
            Entity.Hash(ref hash, SAPRecoveredToDate);
            Entity.Hash(ref hash, SAPCompensationToDate);
            Entity.Hash(ref hash, ShPPPaidTD);
            Entity.Hash(ref hash, ShPPWks);
            Entity.Hash(ref hash, ShPPRecovdTD);
            Entity.Hash(ref hash, ShPPNICCompTD);
            Entity.Hash(ref hash, ForeignTaxCreditTD);
            Entity.Hash(ref hash, AdjustedTaxPaidTD);
            Entity.Hash(ref hash, TotalBiKPaymentTD);
            Entity.Hash(ref hash, TotalTaxableBiKPaymentTD);
            Entity.Hash(ref hash, TotalNiableBiKPaymentTD);
            Entity.Hash(ref hash, DRPaidTD);
            Entity.Hash(ref hash, DRNiablePaidTD);
            Entity.Hash(ref hash, APCEmployerTD);
            Entity.Hash(ref hash, APCEmployeeTD);
            Entity.Hash(ref hash, SPBPPaidTD);
            Entity.Hash(ref hash, SPBPRecovdTD);
            Entity.Hash(ref hash, SPBPNICCompTD);
            Entity.Hash(ref hash, SPBPWks);
            // UID, Parent and the four nested entities are not folded in, so two records that
            // differ only in identity, address, contact or bank details produce the same hash.
            Entity.Hash(ref hash, this.Surname);
            Entity.Hash(ref hash, this.Forename);
            Entity.Hash(ref hash, this.Title);
            Entity.Hash(ref hash, this.Gender);
            Entity.Hash(ref hash, this.MaritalStatus);
            Entity.Hash(ref hash, this.NINumber);
            Entity.Hash(ref hash, this.WorksNumber);
            Entity.Hash(ref hash, this.DirectorStatus);
            Entity.Hash(ref hash, this.Sensitivity);
            Entity.Hash(ref hash, this.DateDirshipBegan);
            Entity.Hash(ref hash, this.PayStatus);
            Entity.Hash(ref hash, this.UseAttachTables);
            Entity.Hash(ref hash, this.DepartmentReference);
            Entity.Hash(ref hash, this.DeptReference);
            Entity.Hash(ref hash, this.DepartmentName);
            Entity.Hash(ref hash, this.CCRef);
            Entity.Hash(ref hash, this.CCReference);
            Entity.Hash(ref hash, this.CCName);
            Entity.Hash(ref hash, this.ManualNIC);
            Entity.Hash(ref hash, this.ManualSSP);
            Entity.Hash(ref hash, this.ManualSMP);
            Entity.Hash(ref hash, this.HolidaysTaken);
            Entity.Hash(ref hash, this.EmployeeEntitlement);
            Entity.Hash(ref hash, this.HolDayBF);
            Entity.Hash(ref hash, this.PayslipComment);
            Entity.Hash(ref hash, this.StudentLoanFromDate);
            Entity.Hash(ref hash, this.StudentLoanToDate);
            Entity.Hash(ref hash, this.StudentLoanPriority);
            Entity.Hash(ref hash, this.StudentLoanProtectedEarnings);
            Entity.Hash(ref hash, this.ManualSAP);
            Entity.Hash(ref hash, this.ManualSPP);
            Entity.Hash(ref hash, this.HolUnitsRemain);
            Entity.Hash(ref hash, this.HolUnitsTaken);
            Entity.Hash(ref hash, this.HolEntitlementPeriod);
            Entity.Hash(ref hash, this.EnterPaymentNotes);
            Entity.Hash(ref hash, this.StarterForFPS);
            Entity.Hash(ref hash, this.ManualShPPFlag);
            Entity.Hash(ref hash, this.PGLRFromDate);
            Entity.Hash(ref hash, this.PGLRToDate);
            Entity.Hash(ref hash, this.PGLRPriority);
            Entity.Hash(ref hash, this.PGLRProtEarnings);
            Entity.Hash(ref hash, this.WorkplacePostCode);
            // Every value feeding the hash can be changed through a public setter, so changing any
            // of them after the entity is placed in a hash-based collection changes its hash and
            // can make it unfindable there.
            return hash;
        }
    }
}
