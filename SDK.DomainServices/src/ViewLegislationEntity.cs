/*
 * Holds one row of the view_legislation source as a mutable domain entity. Each public value
 * property is a nullable or plain number, date, string or boolean, tagged with a column name equal
 * to its own name. The entity also carries a ViewLegislationIdentifier and a CompanyIdentifier
 * parent. The constructor seeds most numeric columns with zero, Clone copies every column into a
 * fresh entity, and GetHashCode folds the same columns into one value, so a new column has to be
 * added to Clone and GetHashCode to keep them in step. Validate yields a missing-UID error first,
 * then whatever EntityValidator reports. ViewLegislationIdentifier holds no key values, so any two
 * of its instances compare equal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The MetadataType attribute links this entity to ViewLegislationEntityMetadata, and
    /// AccessTableSource names "view_legislation" as the table source. The class implements
    /// IDomainEntity and ICloneable.
    /// </summary>
    [MetadataType(typeof(ViewLegislationEntityMetadata))]
    [AccessTableSource("view_legislation")]
    public class ViewLegislationEntity :  IDomainEntity, ICloneable
    {
        
         
        
        /// <summary>
        /// Exposes the identifier through the IIdentifier interface, while the backing field keeps
        /// the concrete ViewLegislationIdentifier type.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get 
            { 
                // The backing field starts as a new ViewLegislationIdentifier, so the getter
                // returns null only after null has been assigned.
                return this.uid; 
            }            
            set 
            { 
                // The explicit cast throws InvalidCastException if the value is an IIdentifier of
                // another type. A null value passes through the cast and stores null, which
                // Validate then reports.
                this.uid = (ViewLegislationIdentifier)value; 
            }
        }
        
        
        /// <summary>
        /// Exposes the company parent identifier through IParentIdentifier.
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get 
            {                 
                // Returns the CompanyIdentifier field created when the entity was constructed.
                return this.parent;                               
            }
            set 
            {
                this.uid = uid ?? (new ViewLegislationIdentifier());  
            }
        }
        /// <summary>
        /// This is a constant: every instance reports having a parent, whatever the parent field
        /// holds.
        /// </summary>
        public virtual bool HasParent  {
            get
            {
                return true;
            }

        }
        /// <summary>
        /// Reports the concrete identifier type that the UID setter casts to.
        /// </summary>
        public virtual Type IdentityType {
            get
            {
                return typeof(ViewLegislationIdentifier);
            }
            
        }
        /// <summary>
        /// Reports CompanyIdentifier, which matches the type of the parent field.
        /// </summary>
        public virtual Type ParentIdentityType {
            get
            {
                return typeof(CompanyIdentifier);
            }
            
        }
        
        /// <summary>
        /// This is an iterator, so none of its checks run until a caller enumerates the result.
        /// Enumerating it twice runs the checks twice.
        /// </summary>
        public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            // The UID check is yielded before the results from EntityValidator, so callers see the
            // missing-UID error first. The UID and Parent values are passed along with the member
            // name.
            if (null == this.UID)
            {
								yield return new ValidationResult("This entity must have a UID.", nameof(UID), this.UID, this.Parent);
            }
            
            // Passes this entity and the caller's context to EntityValidator and yields each
            // result unchanged, in the order it produces them.
            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
	            yield return result;
            }
        }
        
      
        /// <summary>
        /// Starts as a fresh identifier so that UID is non-null on any newly built entity,
        /// including the ones Clone creates.
        /// </summary>
        private ViewLegislationIdentifier uid = new ViewLegislationIdentifier();
        /// <summary>
        /// Starts as a fresh CompanyIdentifier. Clone does not copy it, so a clone always holds its
        /// own new parent instance.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
         
        /// <summary>
        /// Seeds a chosen set of columns with zero, or false for the levy flag. Columns not listed
        /// keep the type default: the nullable ones stay null, and ValidFrom and EndOfTaxYear hold
        /// default(DateTime).
        /// </summary>
        public ViewLegislationEntity()
        {
    
            // The casts give the literal 0 the property's nullable type. These columns therefore
            // read as 0 rather than null until a loader or caller replaces them.
            this.SSPWaitDays = (Int16?)0;
        this.SSPLinkDays = (Int16?)0;
        this.SSPMaxWks = (Int16?)0;
        this.SSPTranWks = (Int16?)0;
        this.SSPPercThresh = (Double?)0;
        this.SSPNICCompn = (Double?)0;
        this.SSPMaxAgeFemale = (Int16?)0;
        this.SSPMaxAgeMale = (Int16?)0;
        this.SMPMaxHigh = (Int16?)0;
        this.SMPMaxLow = (Int16?)0;
        this.SAPMaxHigh = (Int16?)0;
        this.SAPMaxLow = (Int16?)0;
        this.SPPMaxWeeks = (Int16?)0;
        this.SMPLowRate = (Double?)0;
        this.SMPPerc = (Double?)0;
        this.SMPLowRatePerc = (Double?)0;
        this.SAPLowRate = (Double?)0;
        this.SAPPerc = (Double?)0;
        this.SAPLowRatePerc = (Double?)0;
        this.SPPRate = (Double?)0;
        this.SPPRatePerc = (Double?)0;
        this.SMPRecovdLrgEmp = (Double?)0;
        this.SMPRecovdSmlEmp = (Double?)0;
        this.SMPNICStdCompnPerc = (Double?)0;
        this.KCodeRegLim = (Double?)0;
        this.CarPerc = (Double?)0;
        this.CarOldAge = (Int16?)0;
        this.CarP32Mth = (Int16?)0;
        this.CarListPerc = (Double?)0;
        this.CarMaxPrice = (Double?)0;
        this.CarMaxCapital = (Double?)0;
        this.CarClassicPrice = (Double?)0;
        this.CarClassicAge = (Int16?)0;
        this.SMPNICompnSml = (Double?)0;
        this.CarsNoCC = (Double?)0;
        this.CarMinAccessory = (Double?)0;
        this.FuelRedElec = (Double?)0;
        this.FuelRedHybrid = (Double?)0;
        this.FuelRedE85 = (Double?)0;
        this.FuelRedBiFuel = (Double?)0;
        this.FuelRedConv = (Double?)0;
        this.ScottishBRVariance = (Double?)0;
        this.SLRThreshold = (Double?)0;
        this.SLRRate = (Double?)0;
        this.SMPMaxHighPrvYr = (Int16?)0;
        this.SMPMaxLowPrvYr = (Int16?)0;
        this.SMPLowRatePrvYr = (Double?)0;
        this.SMPPercPrvYr = (Double?)0;
        this.CarFuelRate = (Double?)0;
        this.SAPMaxHighPrvYr = (Int16?)0;
        this.SAPMaxLowPrvYr = (Int16?)0;
        this.SAPLowRatePrvYr = (Double?)0;
        this.SAPPercPrvYr = (Double?)0;
        this.SAPLowRatePercPrvYr = (Double?)0;
        this.SPPMaxWeeksPrvYr = (Int16?)0;
        this.SPPRatePrvYr = (Double?)0;
        this.SPPRatePercPrvYr = (Double?)0;
        this.MaxKITDays = (Int16?)0;
        this.LegalMinHolidayWeeks = (Double?)0;
        this.AutoenrolmentMinimumAge = (Int16?)0;
        this.AutoenrolmentLowerAge = (Int16?)0;
        this.AutoenrolmentUpperAge = (Int16?)0;
        this.GARRADEXPensionPayFactor = (Double?)0;
        this.GARRADEXDefaultWTEHours = (Double?)0;
        // Sets ApprenticeLevyDeferred to false explicitly, which is the same as the default for a
        // non-nullable Boolean.
        this.ApprenticeLevyDeferred = false;
        this.ApprenticeLevyRate = (Double?)0;
        this.ApprenticeLevyAllowance = (Double?)0;
        this.ApprenticeLevyThreshold = (Double?)0;
        }
        
        /// <summary>
        /// Each AccessColumnSource value repeats the property name exactly. Renaming a property
        /// without changing its attribute keeps the old column name.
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
        public virtual Double? SSPPercThresh { get; set; }
        [AccessColumnSource("SSPNICCompn")]
        public virtual Double? SSPNICCompn { get; set; }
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
        public virtual Double? SMPLowRate { get; set; }
        [AccessColumnSource("SMPPerc")]
        public virtual Double? SMPPerc { get; set; }
        [AccessColumnSource("SMPLowRatePerc")]
        public virtual Double? SMPLowRatePerc { get; set; }
        [AccessColumnSource("SAPLowRate")]
        public virtual Double? SAPLowRate { get; set; }
        [AccessColumnSource("SAPPerc")]
        public virtual Double? SAPPerc { get; set; }
        [AccessColumnSource("SAPLowRatePerc")]
        public virtual Double? SAPLowRatePerc { get; set; }
        [AccessColumnSource("SPPRate")]
        public virtual Double? SPPRate { get; set; }
        [AccessColumnSource("SPPRatePerc")]
        public virtual Double? SPPRatePerc { get; set; }
        [AccessColumnSource("SMPRecovdLrgEmp")]
        public virtual Double? SMPRecovdLrgEmp { get; set; }
        [AccessColumnSource("SMPRecovdSmlEmp")]
        public virtual Double? SMPRecovdSmlEmp { get; set; }
        [AccessColumnSource("SMPNICStdCompnPerc")]
        public virtual Double? SMPNICStdCompnPerc { get; set; }
        [AccessColumnSource("KCodeRegLim")]
        public virtual Double? KCodeRegLim { get; set; }
        /// <summary>
        /// CarTaxYearDate and CarAgeToDate are nullable dates that the constructor does not seed,
        /// so they start as null.
        /// </summary>
        [AccessColumnSource("CarTaxYearDate")]
        public virtual DateTime? CarTaxYearDate { get; set; }
        [AccessColumnSource("CarPerc")]
        public virtual Double? CarPerc { get; set; }
        [AccessColumnSource("CarAgeToDate")]
        public virtual DateTime? CarAgeToDate { get; set; }
        [AccessColumnSource("CarOldAge")]
        public virtual Int16? CarOldAge { get; set; }
        [AccessColumnSource("CarP32Mth")]
        public virtual Int16? CarP32Mth { get; set; }
        [AccessColumnSource("CarListPerc")]
        public virtual Double? CarListPerc { get; set; }
        [AccessColumnSource("CarMaxPrice")]
        public virtual Double? CarMaxPrice { get; set; }
        [AccessColumnSource("CarMaxCapital")]
        public virtual Double? CarMaxCapital { get; set; }
        [AccessColumnSource("CarClassicPrice")]
        public virtual Double? CarClassicPrice { get; set; }
        [AccessColumnSource("CarClassicAge")]
        public virtual Int16? CarClassicAge { get; set; }
        [AccessColumnSource("SMPNICompnSml")]
        public virtual Double? SMPNICompnSml { get; set; }
        [AccessColumnSource("CarsNoCC")]
        public virtual Double? CarsNoCC { get; set; }
        [AccessColumnSource("CarMinAccessory")]
        public virtual Double? CarMinAccessory { get; set; }
        [AccessColumnSource("FuelRedElec")]
        public virtual Double? FuelRedElec { get; set; }
        [AccessColumnSource("FuelRedHybrid")]
        public virtual Double? FuelRedHybrid { get; set; }
        [AccessColumnSource("FuelRedE85")]
        public virtual Double? FuelRedE85 { get; set; }
        [AccessColumnSource("FuelRedBiFuel")]
        public virtual Double? FuelRedBiFuel { get; set; }
        [AccessColumnSource("FuelRedConv")]
        public virtual Double? FuelRedConv { get; set; }
        /// <summary>
        /// EmergencyTaxCode is the only string column. It is not seeded and starts null, and both
        /// Clone and GetHashCode take it as it stands.
        /// </summary>
        [AccessColumnSource("EmergencyTaxCode")]
        public virtual String EmergencyTaxCode { get; set; }
        [AccessColumnSource("ScottishBRVariance")]
        public virtual Double? ScottishBRVariance { get; set; }
        [AccessColumnSource("SLRThreshold")]
        public virtual Double? SLRThreshold { get; set; }
        [AccessColumnSource("SLRRate")]
        public virtual Double? SLRRate { get; set; }
        [AccessColumnSource("SMPMaxHighPrvYr")]
        public virtual Int16? SMPMaxHighPrvYr { get; set; }
        [AccessColumnSource("SMPMaxLowPrvYr")]
        public virtual Int16? SMPMaxLowPrvYr { get; set; }
        [AccessColumnSource("SMPLowRatePrvYr")]
        public virtual Double? SMPLowRatePrvYr { get; set; }
        [AccessColumnSource("SMPPercPrvYr")]
        public virtual Double? SMPPercPrvYr { get; set; }
        [AccessColumnSource("CarFuelRate")]
        public virtual Double? CarFuelRate { get; set; }
        [AccessColumnSource("SAPMaxHighPrvYr")]
        public virtual Int16? SAPMaxHighPrvYr { get; set; }
        [AccessColumnSource("SAPMaxLowPrvYr")]
        public virtual Int16? SAPMaxLowPrvYr { get; set; }
        [AccessColumnSource("SAPLowRatePrvYr")]
        public virtual Double? SAPLowRatePrvYr { get; set; }
        [AccessColumnSource("SAPPercPrvYr")]
        public virtual Double? SAPPercPrvYr { get; set; }
        [AccessColumnSource("SAPLowRatePercPrvYr")]
        public virtual Double? SAPLowRatePercPrvYr { get; set; }
        [AccessColumnSource("SPPMaxWeeksPrvYr")]
        public virtual Int16? SPPMaxWeeksPrvYr { get; set; }
        [AccessColumnSource("SPPRatePrvYr")]
        public virtual Double? SPPRatePrvYr { get; set; }
        [AccessColumnSource("SPPRatePercPrvYr")]
        public virtual Double? SPPRatePercPrvYr { get; set; }
        /// <summary>
        /// This is an Int32? column, unlike its Int16? neighbours. The constructor does not seed
        /// it, so it starts null.
        /// </summary>
        [AccessColumnSource("ApplySSPAgeRestrictions")]
        public virtual Int32? ApplySSPAgeRestrictions { get; set; }
        [AccessColumnSource("MaxKITDays")]
        public virtual Int16? MaxKITDays { get; set; }
        [AccessColumnSource("LegalMinHolidayWeeks")]
        public virtual Double? LegalMinHolidayWeeks { get; set; }
        [AccessColumnSource("AutoenrolmentMinimumAge")]
        public virtual Int16? AutoenrolmentMinimumAge { get; set; }
        [AccessColumnSource("AutoenrolmentLowerAge")]
        public virtual Int16? AutoenrolmentLowerAge { get; set; }
        [AccessColumnSource("AutoenrolmentUpperAge")]
        public virtual Int16? AutoenrolmentUpperAge { get; set; }
        /// <summary>
        /// The three contribution columns and EmploymentAllowanceAnnualLimit are not seeded by the
        /// constructor and start null.
        /// </summary>
        [AccessColumnSource("AutoenrolmentMinimumEmployerContribution")]
        public virtual Double? AutoenrolmentMinimumEmployerContribution { get; set; }
        [AccessColumnSource("AutoenrolmentMinimumEmployeeContribution")]
        public virtual Double? AutoenrolmentMinimumEmployeeContribution { get; set; }
        [AccessColumnSource("AutoenrolmentMinimumTotalContribution")]
        public virtual Double? AutoenrolmentMinimumTotalContribution { get; set; }
        [AccessColumnSource("EmploymentAllowanceAnnualLimit")]
        public virtual Double? EmploymentAllowanceAnnualLimit { get; set; }
        [AccessColumnSource("GARRADEXPensionPayFactor")]
        public virtual Double? GARRADEXPensionPayFactor { get; set; }
        [AccessColumnSource("GARRADEXDefaultWTEHours")]
        public virtual Double? GARRADEXDefaultWTEHours { get; set; }
        /// <summary>
        /// ValidFrom is a non-nullable DateTime, so it can never be null. It holds
        /// default(DateTime) until it is assigned, and both Clone and GetHashCode include it.
        /// </summary>
        [AccessColumnSource("ValidFrom")]
        public virtual DateTime ValidFrom { get; set; }
        /// <summary>
        /// The ShPP columns and MaxSPLITDays are not seeded by the constructor and start null.
        /// </summary>
        [AccessColumnSource("ShPPMaxWeeks")]
        public virtual Int16? ShPPMaxWeeks { get; set; }
        [AccessColumnSource("ShPPMaxWeeksPrvYr")]
        public virtual Int16? ShPPMaxWeeksPrvYr { get; set; }
        [AccessColumnSource("ShPPRate")]
        public virtual Double? ShPPRate { get; set; }
        [AccessColumnSource("ShPPRatePerc")]
        public virtual Double? ShPPRatePerc { get; set; }
        [AccessColumnSource("ShPPRatePrvYr")]
        public virtual Double? ShPPRatePrvYr { get; set; }
        [AccessColumnSource("ShPPRatePercPrvYr")]
        public virtual Double? ShPPRatePercPrvYr { get; set; }
        [AccessColumnSource("MaxSPLITDays")]
        public virtual Int16? MaxSPLITDays { get; set; }
        /// <summary>
        /// EndOfTaxYear is non-nullable like ValidFrom and starts at default(DateTime).
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }
        [AccessColumnSource("ApprenticeLevyDeferred")]
        public virtual Boolean ApprenticeLevyDeferred { get; set; }
        /// <summary>
        /// ApprenticeLevyDeferredDate stays null unless assigned, independent of the
        /// ApprenticeLevyDeferred flag.
        /// </summary>
        [AccessColumnSource("ApprenticeLevyDeferredDate")]
        public virtual DateTime? ApprenticeLevyDeferredDate { get; set; }
        [AccessColumnSource("ApprenticeLevyRate")]
        public virtual Double? ApprenticeLevyRate { get; set; }
        [AccessColumnSource("ApprenticeLevyAllowance")]
        public virtual Double? ApprenticeLevyAllowance { get; set; }
        [AccessColumnSource("ApprenticeLevyThreshold")]
        public virtual Double? ApprenticeLevyThreshold { get; set; }

				/// <summary>
				/// Produces a shallow copy of the column values only. UID and Parent are not
				/// copied, so the clone gets the fresh identifiers from its field initializers.
				/// </summary>
				public virtual object Clone() 
	       {
		       // The initializer runs after the constructor, so its values overwrite the zero
		       // defaults. For example, a source whose SSPWaitDays is null gives a clone whose
		       // SSPWaitDays is null, not 0.
		       return new ViewLegislationEntity
		       {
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
AutoenrolmentMinimumAge = this.AutoenrolmentMinimumAge,
AutoenrolmentLowerAge = this.AutoenrolmentLowerAge,
AutoenrolmentUpperAge = this.AutoenrolmentUpperAge,
AutoenrolmentMinimumEmployerContribution = this.AutoenrolmentMinimumEmployerContribution,
AutoenrolmentMinimumEmployeeContribution = this.AutoenrolmentMinimumEmployeeContribution,
AutoenrolmentMinimumTotalContribution = this.AutoenrolmentMinimumTotalContribution,
EmploymentAllowanceAnnualLimit = this.EmploymentAllowanceAnnualLimit,
GARRADEXPensionPayFactor = this.GARRADEXPensionPayFactor,
GARRADEXDefaultWTEHours = this.GARRADEXDefaultWTEHours,
ValidFrom = this.ValidFrom,
ShPPMaxWeeks = this.ShPPMaxWeeks,
ShPPMaxWeeksPrvYr = this.ShPPMaxWeeksPrvYr,
ShPPRate = this.ShPPRate,
ShPPRatePerc = this.ShPPRatePerc,
ShPPRatePrvYr = this.ShPPRatePrvYr,
ShPPRatePercPrvYr = this.ShPPRatePercPrvYr,
MaxSPLITDays = this.MaxSPLITDays,
EndOfTaxYear = this.EndOfTaxYear,
ApprenticeLevyDeferred = this.ApprenticeLevyDeferred,
ApprenticeLevyDeferredDate = this.ApprenticeLevyDeferredDate,
ApprenticeLevyRate = this.ApprenticeLevyRate,
ApprenticeLevyAllowance = this.ApprenticeLevyAllowance,
ApprenticeLevyThreshold = this.ApprenticeLevyThreshold,
		       };
	       }

		    /// <summary>
		    /// Combines every column property in declaration order, starting from 37. UID and
		    /// Parent are not included, so two entities with equal column values hash alike
		    /// whatever their identifiers.
		    /// </summary>
		    public override int GetHashCode()
           {
               // 37 is the seed for the running hash. Each Entity.Hash call below receives this
               // value by reference and updates it in place.
               var hash = 37;
               // The running value is threaded through every call, so the order of these calls
               // feeds into the final hash. Reordering them can change the hash of the same data.
               Entity.Hash(ref hash, this.SSPWaitDays);
Entity.Hash(ref hash, this.SSPLinkDays);
Entity.Hash(ref hash, this.SSPMaxWks);
Entity.Hash(ref hash, this.SSPTranWks);
Entity.Hash(ref hash, this.SSPPercThresh);
Entity.Hash(ref hash, this.SSPNICCompn);
Entity.Hash(ref hash, this.SSPMaxAgeFemale);
Entity.Hash(ref hash, this.SSPMaxAgeMale);
Entity.Hash(ref hash, this.SMPMaxHigh);
Entity.Hash(ref hash, this.SMPMaxLow);
Entity.Hash(ref hash, this.SAPMaxHigh);
Entity.Hash(ref hash, this.SAPMaxLow);
Entity.Hash(ref hash, this.SPPMaxWeeks);
Entity.Hash(ref hash, this.SMPLowRate);
Entity.Hash(ref hash, this.SMPPerc);
Entity.Hash(ref hash, this.SMPLowRatePerc);
Entity.Hash(ref hash, this.SAPLowRate);
Entity.Hash(ref hash, this.SAPPerc);
Entity.Hash(ref hash, this.SAPLowRatePerc);
Entity.Hash(ref hash, this.SPPRate);
Entity.Hash(ref hash, this.SPPRatePerc);
Entity.Hash(ref hash, this.SMPRecovdLrgEmp);
Entity.Hash(ref hash, this.SMPRecovdSmlEmp);
Entity.Hash(ref hash, this.SMPNICStdCompnPerc);
Entity.Hash(ref hash, this.KCodeRegLim);
Entity.Hash(ref hash, this.CarTaxYearDate);
Entity.Hash(ref hash, this.CarPerc);
Entity.Hash(ref hash, this.CarAgeToDate);
Entity.Hash(ref hash, this.CarOldAge);
Entity.Hash(ref hash, this.CarP32Mth);
Entity.Hash(ref hash, this.CarListPerc);
Entity.Hash(ref hash, this.CarMaxPrice);
Entity.Hash(ref hash, this.CarMaxCapital);
Entity.Hash(ref hash, this.CarClassicPrice);
Entity.Hash(ref hash, this.CarClassicAge);
Entity.Hash(ref hash, this.SMPNICompnSml);
Entity.Hash(ref hash, this.CarsNoCC);
Entity.Hash(ref hash, this.CarMinAccessory);
Entity.Hash(ref hash, this.FuelRedElec);
Entity.Hash(ref hash, this.FuelRedHybrid);
Entity.Hash(ref hash, this.FuelRedE85);
Entity.Hash(ref hash, this.FuelRedBiFuel);
Entity.Hash(ref hash, this.FuelRedConv);
// The string column is passed as it stands, including when it is null.
Entity.Hash(ref hash, this.EmergencyTaxCode);
Entity.Hash(ref hash, this.ScottishBRVariance);
Entity.Hash(ref hash, this.SLRThreshold);
Entity.Hash(ref hash, this.SLRRate);
Entity.Hash(ref hash, this.SMPMaxHighPrvYr);
Entity.Hash(ref hash, this.SMPMaxLowPrvYr);
Entity.Hash(ref hash, this.SMPLowRatePrvYr);
Entity.Hash(ref hash, this.SMPPercPrvYr);
Entity.Hash(ref hash, this.CarFuelRate);
Entity.Hash(ref hash, this.SAPMaxHighPrvYr);
Entity.Hash(ref hash, this.SAPMaxLowPrvYr);
Entity.Hash(ref hash, this.SAPLowRatePrvYr);
Entity.Hash(ref hash, this.SAPPercPrvYr);
Entity.Hash(ref hash, this.SAPLowRatePercPrvYr);
Entity.Hash(ref hash, this.SPPMaxWeeksPrvYr);
Entity.Hash(ref hash, this.SPPRatePrvYr);
Entity.Hash(ref hash, this.SPPRatePercPrvYr);
Entity.Hash(ref hash, this.ApplySSPAgeRestrictions);
Entity.Hash(ref hash, this.MaxKITDays);
Entity.Hash(ref hash, this.LegalMinHolidayWeeks);
Entity.Hash(ref hash, this.AutoenrolmentMinimumAge);
Entity.Hash(ref hash, this.AutoenrolmentLowerAge);
Entity.Hash(ref hash, this.AutoenrolmentUpperAge);
Entity.Hash(ref hash, this.AutoenrolmentMinimumEmployerContribution);
Entity.Hash(ref hash, this.AutoenrolmentMinimumEmployeeContribution);
Entity.Hash(ref hash, this.AutoenrolmentMinimumTotalContribution);
Entity.Hash(ref hash, this.EmploymentAllowanceAnnualLimit);
Entity.Hash(ref hash, this.GARRADEXPensionPayFactor);
Entity.Hash(ref hash, this.GARRADEXDefaultWTEHours);
// ValidFrom and EndOfTaxYear are non-nullable DateTime values and are hashed like the nullable
// columns.
Entity.Hash(ref hash, this.ValidFrom);
Entity.Hash(ref hash, this.ShPPMaxWeeks);
Entity.Hash(ref hash, this.ShPPMaxWeeksPrvYr);
Entity.Hash(ref hash, this.ShPPRate);
Entity.Hash(ref hash, this.ShPPRatePerc);
Entity.Hash(ref hash, this.ShPPRatePrvYr);
Entity.Hash(ref hash, this.ShPPRatePercPrvYr);
Entity.Hash(ref hash, this.MaxSPLITDays);
Entity.Hash(ref hash, this.EndOfTaxYear);
Entity.Hash(ref hash, this.ApprenticeLevyDeferred);
Entity.Hash(ref hash, this.ApprenticeLevyDeferredDate);
Entity.Hash(ref hash, this.ApprenticeLevyRate);
Entity.Hash(ref hash, this.ApprenticeLevyAllowance);
Entity.Hash(ref hash, this.ApprenticeLevyThreshold);

               // Returns whatever value the last Entity.Hash call left in hash.
               return hash;            
           }
	
        }

        
        
        /// <summary>
        /// An identifier with no key fields. Equality depends only on the runtime type, and the
        /// hash is constant.
        /// </summary>
        public class ViewLegislationIdentifier  : SDK.CrossCutting.IParentIdentifier, ICloneable
        {
    
        
    
        /// <summary>
        /// A plain settable string. Equals and GetHashCode do not read it.
        /// </summary>
        public string ProjectionType {get; set;}
        
        /// <summary>
        /// A plain settable integer. Equals and GetHashCode do not read it.
        /// </summary>
        public int ConcurrencyToken {get; set;}
        
        /// <summary>
        /// Always reads -1. The setter accepts a value and discards it, so assignments have no
        /// effect.
        /// </summary>
        public int AutoNumber {get { return -1;} set{}}
        
        
        /// <summary>
        /// Returns a new identifier built by the parameterless constructor, with no property values
        /// copied across.
        /// </summary>
        public virtual object Clone() 
	{
		// The empty initializer leaves ProjectionType null and ConcurrencyToken 0 on the new
		// instance. By Equals, it still equals the source.
		return new ViewLegislationIdentifier 
		{
					
};
        
	}
        
        /// <summary>
        /// Returns 37 for every instance. This matches Equals treating all instances as equal, so
        /// they all share one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            
            var hash = 37;
           
            return hash;
        }
        
        private int Hash(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }
        
        /// <summary>
        /// Returns false for null or for an object that is not a ViewLegislationIdentifier, and
        /// true otherwise.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // The as cast yields null for any other type, including unrelated IParentIdentifier
            // implementations, and that null is rejected on the next check.
            var test = obj as ViewLegislationIdentifier;
            
            if (test == null) 
            {
                return false;
            }
                        
			// No fields are compared. For example, two instances with ConcurrencyToken 1 and 2
			// still compare equal.
			return true;
        }
        
        
        
   
   }
   
   

}
