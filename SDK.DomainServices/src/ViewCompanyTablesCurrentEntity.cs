/*
 * Holds one row of the company tables view as a domain entity: each column property is tied to a
 * source column by its attribute, and the class implements IDomainEntity with a view-specific
 * identifier and a company parent identifier. The constructor zeroes most numeric columns. Clone
 * copies the column properties into a new entity, and GetHashCode folds the same column list into
 * one value through Entity.Hash. Validate first reports a missing UID and then streams whatever
 * EntityValidator returns. The identity objects stay apart from the column data: neither Clone nor
 * GetHashCode reads uid or parent.
 */
namespace SDK.DomainServices{
		using LinqSpecs;
		using SDK.DomainServices.Interfaces;
		using System;
		using System.Collections.Generic;
		using System.ComponentModel.DataAnnotations;
		using System.Linq.Expressions;
		/// <summary>
		/// Binds the class to the source named here; the AccessColumnSource attributes below name
		/// its columns, each spelled the same as the property it decorates.
		/// </summary>
		[AccessTableSource("view_companytablescurrent")]
		[MetadataType(typeof(ViewCompanyTablesCurrentEntityMetadata))]
		public class ViewCompanyTablesCurrentEntity : IDomainEntity {
        /// <summary>
        /// Created with the entity, so UID is non-null on a fresh instance; it becomes null only if
        /// a caller assigns null to UID, which Validate then reports.
        /// </summary>
        private ViewCompanyTablesCurrentIdentifier uid = new ViewCompanyTablesCurrentIdentifier();
        /// <summary>
        /// Created with the entity and never reassigned in this class, so Parent does not return
        /// null here.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        /// <summary>
        /// Gets or sets the entity unique identifier.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID { 
            // Returns the concrete identifier as the interface type; if uid was set to null, null
            // comes back.
            get
            {
                return uid;
            }
            set
            {
                // Casts down to the concrete identifier: any other IIdentifier implementation
                // throws InvalidCastException, while null passes the cast and leaves uid null.
                this.uid = (ViewCompanyTablesCurrentIdentifier)value;
            }
        }
        /// <summary>
        /// Gets or sets the entity parent unique identifier.
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent { 
            get
            {
                return parent;
            }
            set
            {
                if (uid == null) 
                {
                    uid = new ViewCompanyTablesCurrentIdentifier();
                }
            }
        }
        /// <summary>
        /// Gets a flag to indicate if this entity supports a parent domain entity.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Always true, which matches the CompanyIdentifier exposed by Parent and named by
                // ParentIdentityType.
                return true;
            }
        }
        /// <summary>
        /// Gets the type of the entity's identity object.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                // Matches the concrete type that the UID setter casts to, so an identifier of any
                // other type will not be accepted there.
                return typeof(ViewCompanyTablesCurrentIdentifier);
            }
        }
        /// <summary>
        /// Gets the parent's type.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                // Matches the runtime type of the parent field returned by Parent.
                return typeof(CompanyIdentifier);
            }
        }
	/// <summary>
	/// Performs entity validation.
	/// </summary>
	/// <param name="validationContext">The validation context.</param>
	/// <returns>
	/// A list of validation results
	/// </returns>
	public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
	{
        // Because this is an iterator, the check runs only when the caller starts enumerating; a
        // null UID yields one result but does not stop the general validation that follows.
        if (UID == null) 
        {
            // Records the member name "UID" along with the current UID and Parent values, so the
            // result carries the entity's identity as it stands.
            yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
        }
        // Delegates the remaining checks; the foreach casts each item to ValidationResult, so an
        // item of another IValidationResult type would throw InvalidCastException.
        foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
        {
            yield return result;
        }
	}    
		/// <summary>
		/// Initializes a new instance of the ViewCompanyTablesCurrentEntity class.
		/// </summary>
		public ViewCompanyTablesCurrentEntity(){
			// Starts most numeric columns at zero rather than null. The two DateTime columns keep
			// DateTime.MinValue. CarTaxYearDate, CarAgeToDate, EmergencyTaxCode,
			// ApplySSPAgeRestrictions, SmallEmployerFlag and the three contribution columns stay
			// null. Clone overwrites all of these, because object initializers run after the
			// constructor.
			SSPWaitDays = 0;
			SSPLinkDays = 0;
			SSPMaxWks = 0;
			SSPTranWks = 0;
			SSPPercThresh = 0;
			SSPNICCompn = 0;
			SSPMaxAgeFemale = 0;
			SSPMaxAgeMale = 0;
			SMPMaxHigh = 0;
			SMPMaxLow = 0;
			SAPMaxHigh = 0;
			SAPMaxLow = 0;
			SPPMaxWeeks = 0;
			SMPLowRate = 0;
			SMPPerc = 0;
			SMPLowRatePerc = 0;
			SAPLowRate = 0;
			SAPPerc = 0;
			SAPLowRatePerc = 0;
			SPPRate = 0;
			SPPRatePerc = 0;
			SMPRecovdLrgEmp = 0;
			SMPRecovdSmlEmp = 0;
			SMPNICStdCompnPerc = 0;
			KCodeRegLim = 0;
			CarPerc = 0;
			CarOldAge = 0;
			CarP32Mth = 0;
			CarListPerc = 0;
			CarMaxPrice = 0;
			CarMaxCapital = 0;
			CarClassicPrice = 0;
			CarClassicAge = 0;
			SMPNICompnSml = 0;
			CarsNoCC = 0;
			CarMinAccessory = 0;
			FuelRedElec = 0;
			FuelRedHybrid = 0;
			FuelRedE85 = 0;
			FuelRedBiFuel = 0;
			FuelRedConv = 0;
			ScottishBRVariance = 0;
			SLRThreshold = 0;
			SLRRate = 0;
			SMPMaxHighPrvYr = 0;
			SMPMaxLowPrvYr = 0;
			SMPLowRatePrvYr = 0;
			SMPPercPrvYr = 0;
			CarFuelRate = 0;
			SAPMaxHighPrvYr = 0;
			SAPMaxLowPrvYr = 0;
			SAPLowRatePrvYr = 0;
			SAPPercPrvYr = 0;
			SAPLowRatePercPrvYr = 0;
			SPPMaxWeeksPrvYr = 0;
			SPPRatePrvYr = 0;
			SPPRatePercPrvYr = 0;
			MaxKITDays = 0;
			LegalMinHolidayWeeks = 0;
			AutoenrolmentMinimumAge = 0;
			AutoenrolmentLowerAge = 0;
			AutoenrolmentUpperAge = 0;
			GARRADEXPensionPayFactor = 0;
			GARRADEXDefaultWTEHours = 0;
		}
		/// <summary>
		/// Non-nullable, so a fresh entity holds DateTime.MinValue here until a value is loaded or
		/// assigned; ValidFrom below behaves the same.
		/// </summary>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime EndOfTaxYear { get; set; }
		[AccessColumnSource("ValidFrom")]
		public virtual DateTime ValidFrom { get; set; }
		/// <summary>
		/// Whole-number columns use Int16?, so a value above 32767 cannot be held in them;
		/// fractional columns use double?.
		/// </summary>
		[AccessColumnSource("SSPWaitDays")]
		public virtual Int16? SSPWaitDays { get; set; }
		[AccessColumnSource("SSPLinkDays")]
		public virtual Int16? SSPLinkDays { get; set; }
		[AccessColumnSource("SSPMaxWks")]
		public virtual Int16? SSPMaxWks { get; set; }
		[AccessColumnSource("SSPTranWks")]
		public virtual Int16? SSPTranWks { get; set; }
		[AccessColumnSource("SSPPercThresh")]
		public virtual double? SSPPercThresh { get; set; }
		[AccessColumnSource("SSPNICCompn")]
		public virtual double? SSPNICCompn { get; set; }
		[AccessColumnSource("SSPMaxAgeFemale")]
		public virtual Int16? SSPMaxAgeFemale { get; set; }
		[AccessColumnSource("SSPMaxAgeMale")]
		public virtual Int16? SSPMaxAgeMale { get; set; }
		[AccessColumnSource("SMPMaxHigh")]
		public virtual Int16? SMPMaxHigh { get; set; }
		[AccessColumnSource("SMPMaxLow")]
		public virtual Int16? SMPMaxLow { get; set; }
		[AccessColumnSource("SAPMaxHigh")]
		public virtual Int16? SAPMaxHigh { get; set; }
		[AccessColumnSource("SAPMaxLow")]
		public virtual Int16? SAPMaxLow { get; set; }
		[AccessColumnSource("SPPMaxWeeks")]
		public virtual Int16? SPPMaxWeeks { get; set; }
		[AccessColumnSource("SMPLowRate")]
		public virtual double? SMPLowRate { get; set; }
		[AccessColumnSource("SMPPerc")]
		public virtual double? SMPPerc { get; set; }
		[AccessColumnSource("SMPLowRatePerc")]
		public virtual double? SMPLowRatePerc { get; set; }
		[AccessColumnSource("SAPLowRate")]
		public virtual double? SAPLowRate { get; set; }
		[AccessColumnSource("SAPPerc")]
		public virtual double? SAPPerc { get; set; }
		[AccessColumnSource("SAPLowRatePerc")]
		public virtual double? SAPLowRatePerc { get; set; }
		[AccessColumnSource("SPPRate")]
		public virtual double? SPPRate { get; set; }
		[AccessColumnSource("SPPRatePerc")]
		public virtual double? SPPRatePerc { get; set; }
		[AccessColumnSource("SMPRecovdLrgEmp")]
		public virtual double? SMPRecovdLrgEmp { get; set; }
		[AccessColumnSource("SMPRecovdSmlEmp")]
		public virtual double? SMPRecovdSmlEmp { get; set; }
		[AccessColumnSource("SMPNICStdCompnPerc")]
		public virtual double? SMPNICStdCompnPerc { get; set; }
		[AccessColumnSource("KCodeRegLim")]
		public virtual double? KCodeRegLim { get; set; }
		/// <summary>
		/// One of the two nullable date columns; the constructor leaves it null.
		/// </summary>
		[AccessColumnSource("CarTaxYearDate")]
		public virtual DateTime? CarTaxYearDate { get; set; }
		[AccessColumnSource("CarPerc")]
		public virtual double? CarPerc { get; set; }
		[AccessColumnSource("CarAgeToDate")]
		public virtual DateTime? CarAgeToDate { get; set; }
		[AccessColumnSource("CarOldAge")]
		public virtual Int16? CarOldAge { get; set; }
		[AccessColumnSource("CarP32Mth")]
		public virtual Int16? CarP32Mth { get; set; }
		[AccessColumnSource("CarListPerc")]
		public virtual double? CarListPerc { get; set; }
		[AccessColumnSource("CarMaxPrice")]
		public virtual double? CarMaxPrice { get; set; }
		[AccessColumnSource("CarMaxCapital")]
		public virtual double? CarMaxCapital { get; set; }
		[AccessColumnSource("CarClassicPrice")]
		public virtual double? CarClassicPrice { get; set; }
		[AccessColumnSource("CarClassicAge")]
		public virtual Int16? CarClassicAge { get; set; }
		[AccessColumnSource("SMPNICompnSml")]
		public virtual double? SMPNICompnSml { get; set; }
		[AccessColumnSource("CarsNoCC")]
		public virtual double? CarsNoCC { get; set; }
		[AccessColumnSource("CarMinAccessory")]
		public virtual double? CarMinAccessory { get; set; }
		[AccessColumnSource("FuelRedElec")]
		public virtual double? FuelRedElec { get; set; }
		[AccessColumnSource("FuelRedHybrid")]
		public virtual double? FuelRedHybrid { get; set; }
		[AccessColumnSource("FuelRedE85")]
		public virtual double? FuelRedE85 { get; set; }
		[AccessColumnSource("FuelRedBiFuel")]
		public virtual double? FuelRedBiFuel { get; set; }
		[AccessColumnSource("FuelRedConv")]
		public virtual double? FuelRedConv { get; set; }
		/// <summary>
		/// The only string column; the constructor leaves it null.
		/// </summary>
		[AccessColumnSource("EmergencyTaxCode")]
		public virtual string EmergencyTaxCode { get; set; }
		[AccessColumnSource("ScottishBRVariance")]
		public virtual double? ScottishBRVariance { get; set; }
		[AccessColumnSource("SLRThreshold")]
		public virtual double? SLRThreshold { get; set; }
		[AccessColumnSource("SLRRate")]
		public virtual double? SLRRate { get; set; }
		[AccessColumnSource("SMPMaxHighPrvYr")]
		public virtual Int16? SMPMaxHighPrvYr { get; set; }
		[AccessColumnSource("SMPMaxLowPrvYr")]
		public virtual Int16? SMPMaxLowPrvYr { get; set; }
		[AccessColumnSource("SMPLowRatePrvYr")]
		public virtual double? SMPLowRatePrvYr { get; set; }
		[AccessColumnSource("SMPPercPrvYr")]
		public virtual double? SMPPercPrvYr { get; set; }
		[AccessColumnSource("CarFuelRate")]
		public virtual double? CarFuelRate { get; set; }
		[AccessColumnSource("SAPMaxHighPrvYr")]
		public virtual Int16? SAPMaxHighPrvYr { get; set; }
		[AccessColumnSource("SAPMaxLowPrvYr")]
		public virtual Int16? SAPMaxLowPrvYr { get; set; }
		[AccessColumnSource("SAPLowRatePrvYr")]
		public virtual double? SAPLowRatePrvYr { get; set; }
		[AccessColumnSource("SAPPercPrvYr")]
		public virtual double? SAPPercPrvYr { get; set; }
		[AccessColumnSource("SAPLowRatePercPrvYr")]
		public virtual double? SAPLowRatePercPrvYr { get; set; }
		[AccessColumnSource("SPPMaxWeeksPrvYr")]
		public virtual Int16? SPPMaxWeeksPrvYr { get; set; }
		[AccessColumnSource("SPPRatePrvYr")]
		public virtual double? SPPRatePrvYr { get; set; }
		[AccessColumnSource("SPPRatePercPrvYr")]
		public virtual double? SPPRatePercPrvYr { get; set; }
		/// <summary>
		/// Typed int? rather than Int16?, and left null by the constructor, like SmallEmployerFlag
		/// below.
		/// </summary>
		[AccessColumnSource("ApplySSPAgeRestrictions")]
		public virtual int? ApplySSPAgeRestrictions { get; set; }
		[AccessColumnSource("MaxKITDays")]
		public virtual Int16? MaxKITDays { get; set; }
		[AccessColumnSource("LegalMinHolidayWeeks")]
		public virtual double? LegalMinHolidayWeeks { get; set; }
		[AccessColumnSource("SmallEmployerFlag")]
		public virtual int? SmallEmployerFlag { get; set; }
		[AccessColumnSource("AutoenrolmentMinimumAge")]
		public virtual Int16? AutoenrolmentMinimumAge { get; set; }
		[AccessColumnSource("AutoenrolmentLowerAge")]
		public virtual Int16? AutoenrolmentLowerAge { get; set; }
		[AccessColumnSource("AutoenrolmentUpperAge")]
		public virtual Int16? AutoenrolmentUpperAge { get; set; }
		/// <summary>
		/// This column and the next two contribution columns are left null by the constructor,
		/// unlike the age columns above them.
		/// </summary>
		[AccessColumnSource("AutoenrolmentMinimumEmployerContribution")]
		public virtual double? AutoenrolmentMinimumEmployerContribution { get; set; }
		[AccessColumnSource("AutoenrolmentMinimumEmployeeContribution")]
		public virtual double? AutoenrolmentMinimumEmployeeContribution { get; set; }
		[AccessColumnSource("AutoenrolmentMinimumTotalContribution")]
		public virtual double? AutoenrolmentMinimumTotalContribution { get; set; }
		[AccessColumnSource("GARRADEXPensionPayFactor")]
		public virtual double? GARRADEXPensionPayFactor { get; set; }
		[AccessColumnSource("GARRADEXDefaultWTEHours")]
		public virtual double? GARRADEXDefaultWTEHours { get; set; }
		/// <summary>
		/// Creates a clone of the ViewCompanyTablesCurrentEntity.
		/// </summary>
		/// <returns>A clone of this entity.</returns>
		public virtual object Clone(){
			// Builds a new entity through the constructor, then copies each column over the
			// constructor's zeros, so nulls in this entity stay null in the copy. The copy gets
			// its own fresh uid and parent from the field initializers instead of this entity's
			// identifiers. All copied values are value types or a string, so the two entities
			// share no mutable column state.
			return new ViewCompanyTablesCurrentEntity(){
				EndOfTaxYear = this.EndOfTaxYear,
				ValidFrom = this.ValidFrom,
				SSPWaitDays = this.SSPWaitDays,
				SSPLinkDays = this.SSPLinkDays,
				SSPMaxWks = this.SSPMaxWks,
				SSPTranWks = this.SSPTranWks,
				SSPPercThresh = this.SSPPercThresh,
				SSPNICCompn = this.SSPNICCompn,
				SSPMaxAgeFemale = this.SSPMaxAgeFemale,
				SSPMaxAgeMale = this.SSPMaxAgeMale,
				SMPMaxHigh = this.SMPMaxHigh,
				SMPMaxLow = this.SMPMaxLow,
				SAPMaxHigh = this.SAPMaxHigh,
				SAPMaxLow = this.SAPMaxLow,
				SPPMaxWeeks = this.SPPMaxWeeks,
				SMPLowRate = this.SMPLowRate,
				SMPPerc = this.SMPPerc,
				SMPLowRatePerc = this.SMPLowRatePerc,
				SAPLowRate = this.SAPLowRate,
				SAPPerc = this.SAPPerc,
				SAPLowRatePerc = this.SAPLowRatePerc,
				SPPRate = this.SPPRate,
				SPPRatePerc = this.SPPRatePerc,
				SMPRecovdLrgEmp = this.SMPRecovdLrgEmp,
				SMPRecovdSmlEmp = this.SMPRecovdSmlEmp,
				SMPNICStdCompnPerc = this.SMPNICStdCompnPerc,
				KCodeRegLim = this.KCodeRegLim,
				CarTaxYearDate = this.CarTaxYearDate,
				CarPerc = this.CarPerc,
				CarAgeToDate = this.CarAgeToDate,
				CarOldAge = this.CarOldAge,
				CarP32Mth = this.CarP32Mth,
				CarListPerc = this.CarListPerc,
				CarMaxPrice = this.CarMaxPrice,
				CarMaxCapital = this.CarMaxCapital,
				CarClassicPrice = this.CarClassicPrice,
				CarClassicAge = this.CarClassicAge,
				SMPNICompnSml = this.SMPNICompnSml,
				CarsNoCC = this.CarsNoCC,
				CarMinAccessory = this.CarMinAccessory,
				FuelRedElec = this.FuelRedElec,
				FuelRedHybrid = this.FuelRedHybrid,
				FuelRedE85 = this.FuelRedE85,
				FuelRedBiFuel = this.FuelRedBiFuel,
				FuelRedConv = this.FuelRedConv,
				EmergencyTaxCode = this.EmergencyTaxCode,
				ScottishBRVariance = this.ScottishBRVariance,
				SLRThreshold = this.SLRThreshold,
				SLRRate = this.SLRRate,
				SMPMaxHighPrvYr = this.SMPMaxHighPrvYr,
				SMPMaxLowPrvYr = this.SMPMaxLowPrvYr,
				SMPLowRatePrvYr = this.SMPLowRatePrvYr,
				SMPPercPrvYr = this.SMPPercPrvYr,
				CarFuelRate = this.CarFuelRate,
				SAPMaxHighPrvYr = this.SAPMaxHighPrvYr,
				SAPMaxLowPrvYr = this.SAPMaxLowPrvYr,
				SAPLowRatePrvYr = this.SAPLowRatePrvYr,
				SAPPercPrvYr = this.SAPPercPrvYr,
				SAPLowRatePercPrvYr = this.SAPLowRatePercPrvYr,
				SPPMaxWeeksPrvYr = this.SPPMaxWeeksPrvYr,
				SPPRatePrvYr = this.SPPRatePrvYr,
				SPPRatePercPrvYr = this.SPPRatePercPrvYr,
				ApplySSPAgeRestrictions = this.ApplySSPAgeRestrictions,
				MaxKITDays = this.MaxKITDays,
				LegalMinHolidayWeeks = this.LegalMinHolidayWeeks,
				SmallEmployerFlag = this.SmallEmployerFlag,
				AutoenrolmentMinimumAge = this.AutoenrolmentMinimumAge,
				AutoenrolmentLowerAge = this.AutoenrolmentLowerAge,
				AutoenrolmentUpperAge = this.AutoenrolmentUpperAge,
				AutoenrolmentMinimumEmployerContribution = this.AutoenrolmentMinimumEmployerContribution,
				AutoenrolmentMinimumEmployeeContribution = this.AutoenrolmentMinimumEmployeeContribution,
				AutoenrolmentMinimumTotalContribution = this.AutoenrolmentMinimumTotalContribution,
				GARRADEXPensionPayFactor = this.GARRADEXPensionPayFactor,
				GARRADEXDefaultWTEHours = this.GARRADEXDefaultWTEHours,
			};
		}
		/// <summary>
		/// Combines column values only, in the same order that Clone lists them; the identifier
		/// fields are left out, so two entities with equal columns and different UIDs hash the
		/// same.
		/// </summary>
		public override int GetHashCode(){
			// Seed value; Entity.Hash updates it in place through the ref parameter once per
			// column.
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.EndOfTaxYear);
			Entity.Hash(ref hashCode, this.ValidFrom);
			Entity.Hash(ref hashCode, this.SSPWaitDays);
			Entity.Hash(ref hashCode, this.SSPLinkDays);
			Entity.Hash(ref hashCode, this.SSPMaxWks);
			Entity.Hash(ref hashCode, this.SSPTranWks);
			Entity.Hash(ref hashCode, this.SSPPercThresh);
			Entity.Hash(ref hashCode, this.SSPNICCompn);
			Entity.Hash(ref hashCode, this.SSPMaxAgeFemale);
			Entity.Hash(ref hashCode, this.SSPMaxAgeMale);
			Entity.Hash(ref hashCode, this.SMPMaxHigh);
			Entity.Hash(ref hashCode, this.SMPMaxLow);
			Entity.Hash(ref hashCode, this.SAPMaxHigh);
			Entity.Hash(ref hashCode, this.SAPMaxLow);
			Entity.Hash(ref hashCode, this.SPPMaxWeeks);
			Entity.Hash(ref hashCode, this.SMPLowRate);
			Entity.Hash(ref hashCode, this.SMPPerc);
			Entity.Hash(ref hashCode, this.SMPLowRatePerc);
			Entity.Hash(ref hashCode, this.SAPLowRate);
			Entity.Hash(ref hashCode, this.SAPPerc);
			Entity.Hash(ref hashCode, this.SAPLowRatePerc);
			Entity.Hash(ref hashCode, this.SPPRate);
			Entity.Hash(ref hashCode, this.SPPRatePerc);
			Entity.Hash(ref hashCode, this.SMPRecovdLrgEmp);
			Entity.Hash(ref hashCode, this.SMPRecovdSmlEmp);
			Entity.Hash(ref hashCode, this.SMPNICStdCompnPerc);
			Entity.Hash(ref hashCode, this.KCodeRegLim);
			Entity.Hash(ref hashCode, this.CarTaxYearDate);
			Entity.Hash(ref hashCode, this.CarPerc);
			Entity.Hash(ref hashCode, this.CarAgeToDate);
			Entity.Hash(ref hashCode, this.CarOldAge);
			Entity.Hash(ref hashCode, this.CarP32Mth);
			Entity.Hash(ref hashCode, this.CarListPerc);
			Entity.Hash(ref hashCode, this.CarMaxPrice);
			Entity.Hash(ref hashCode, this.CarMaxCapital);
			Entity.Hash(ref hashCode, this.CarClassicPrice);
			Entity.Hash(ref hashCode, this.CarClassicAge);
			Entity.Hash(ref hashCode, this.SMPNICompnSml);
			Entity.Hash(ref hashCode, this.CarsNoCC);
			Entity.Hash(ref hashCode, this.CarMinAccessory);
			Entity.Hash(ref hashCode, this.FuelRedElec);
			Entity.Hash(ref hashCode, this.FuelRedHybrid);
			Entity.Hash(ref hashCode, this.FuelRedE85);
			Entity.Hash(ref hashCode, this.FuelRedBiFuel);
			Entity.Hash(ref hashCode, this.FuelRedConv);
			Entity.Hash(ref hashCode, this.EmergencyTaxCode);
			Entity.Hash(ref hashCode, this.ScottishBRVariance);
			Entity.Hash(ref hashCode, this.SLRThreshold);
			Entity.Hash(ref hashCode, this.SLRRate);
			Entity.Hash(ref hashCode, this.SMPMaxHighPrvYr);
			Entity.Hash(ref hashCode, this.SMPMaxLowPrvYr);
			Entity.Hash(ref hashCode, this.SMPLowRatePrvYr);
			Entity.Hash(ref hashCode, this.SMPPercPrvYr);
			Entity.Hash(ref hashCode, this.CarFuelRate);
			Entity.Hash(ref hashCode, this.SAPMaxHighPrvYr);
			Entity.Hash(ref hashCode, this.SAPMaxLowPrvYr);
			Entity.Hash(ref hashCode, this.SAPLowRatePrvYr);
			Entity.Hash(ref hashCode, this.SAPPercPrvYr);
			Entity.Hash(ref hashCode, this.SAPLowRatePercPrvYr);
			Entity.Hash(ref hashCode, this.SPPMaxWeeksPrvYr);
			Entity.Hash(ref hashCode, this.SPPRatePrvYr);
			Entity.Hash(ref hashCode, this.SPPRatePercPrvYr);
			Entity.Hash(ref hashCode, this.ApplySSPAgeRestrictions);
			Entity.Hash(ref hashCode, this.MaxKITDays);
			Entity.Hash(ref hashCode, this.LegalMinHolidayWeeks);
			Entity.Hash(ref hashCode, this.SmallEmployerFlag);
			Entity.Hash(ref hashCode, this.AutoenrolmentMinimumAge);
			Entity.Hash(ref hashCode, this.AutoenrolmentLowerAge);
			Entity.Hash(ref hashCode, this.AutoenrolmentUpperAge);
			Entity.Hash(ref hashCode, this.AutoenrolmentMinimumEmployerContribution);
			Entity.Hash(ref hashCode, this.AutoenrolmentMinimumEmployeeContribution);
			Entity.Hash(ref hashCode, this.AutoenrolmentMinimumTotalContribution);
			Entity.Hash(ref hashCode, this.GARRADEXPensionPayFactor);
			Entity.Hash(ref hashCode, this.GARRADEXDefaultWTEHours);
			// A new column property needs an Entity.Hash line here as well as a line in Clone, or
			// it will not take part in hashing or copying.
			return hashCode;
		}
	}
}
