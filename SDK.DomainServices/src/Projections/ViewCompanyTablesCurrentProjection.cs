/*
 * Holds one row of company-wide table values as a projection keyed by
 * ViewCompanyTablesCurrentIdentifier, with every value exposed as a settable virtual property. The
 * IState given to the constructor goes straight to the base class, and Clone passes that same
 * State on to the copy it builds. Clone and GetHashCode each walk the full property list in
 * declaration order. When a property is added, removed or renamed, the declarations, the Clone
 * initializer and the GetHashCode calls must be changed together.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// A flat bag of values with no validation: any property can be set to any value its type
    /// allows, and nothing here checks one value against another.
    /// </summary>
    public class ViewCompanyTablesCurrentProjection : BaseProjectedDomainEntity<ViewCompanyTablesCurrentIdentifier>
    {
        /// <summary>
        /// Keeps no state of its own beyond the properties; the IState is only handed to the base
        /// constructor, and Clone reads it back through this.State.
        /// </summary>
        public ViewCompanyTablesCurrentProjection(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Not nullable, so a projection whose value was never set reports DateTime.MinValue rather
        /// than null, and that default is what Clone copies and GetHashCode folds in.
        /// </summary>
        public virtual DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// Like EndOfTaxYear, a plain DateTime whose unset value is DateTime.MinValue, unlike the
        /// nullable DateTime? properties further down.
        /// </summary>
        public virtual DateTime ValidFrom { get; set; }

        /// <summary>
        /// The short? properties hold whole numbers from -32768 to 32767 or null; null means no
        /// value was supplied and is distinct from 0.
        /// </summary>
        public virtual short? SSPWaitDays { get; set; }

        public virtual short? SSPLinkDays { get; set; }

        public virtual short? SSPMaxWks { get; set; }

        public virtual short? SSPTranWks { get; set; }

        /// <summary>
        /// The double? properties are binary floating point, so a decimal such as 0.1 is stored
        /// only approximately; null again means no value rather than zero.
        /// </summary>
        public virtual double? SSPPercThresh { get; set; }

        public virtual double? SSPNICCompn { get; set; }

        public virtual short? SSPMaxAgeFemale { get; set; }

        public virtual short? SSPMaxAgeMale { get; set; }

        public virtual short? SMPMaxHigh { get; set; }

        public virtual short? SMPMaxLow { get; set; }

        public virtual short? SAPMaxHigh { get; set; }

        public virtual short? SAPMaxLow { get; set; }

        public virtual short? SPPMaxWeeks { get; set; }

        public virtual double? SMPLowRate { get; set; }

        public virtual double? SMPPerc { get; set; }

        public virtual double? SMPLowRatePerc { get; set; }

        public virtual double? SAPLowRate { get; set; }

        public virtual double? SAPPerc { get; set; }

        public virtual double? SAPLowRatePerc { get; set; }

        public virtual double? SPPRate { get; set; }

        public virtual double? SPPRatePerc { get; set; }

        public virtual double? SMPRecovdLrgEmp { get; set; }

        public virtual double? SMPRecovdSmlEmp { get; set; }

        public virtual double? SMPNICStdCompnPerc { get; set; }

        public virtual double? KCodeRegLim { get; set; }

        /// <summary>
        /// One of only two nullable dates, alongside CarAgeToDate; either may be null while
        /// EndOfTaxYear and ValidFrom always hold some date.
        /// </summary>
        public virtual DateTime? CarTaxYearDate { get; set; }

        public virtual double? CarPerc { get; set; }

        public virtual DateTime? CarAgeToDate { get; set; }

        public virtual short? CarOldAge { get; set; }

        public virtual short? CarP32Mth { get; set; }

        public virtual double? CarListPerc { get; set; }

        public virtual double? CarMaxPrice { get; set; }

        public virtual double? CarMaxCapital { get; set; }

        public virtual double? CarClassicPrice { get; set; }

        public virtual short? CarClassicAge { get; set; }

        public virtual double? SMPNICompnSml { get; set; }

        public virtual double? CarsNoCC { get; set; }

        public virtual double? CarMinAccessory { get; set; }

        public virtual double? FuelRedElec { get; set; }

        public virtual double? FuelRedHybrid { get; set; }

        public virtual double? FuelRedE85 { get; set; }

        public virtual double? FuelRedBiFuel { get; set; }

        public virtual double? FuelRedConv { get; set; }

        /// <summary>
        /// The only reference-typed property; it may be null, and Clone shares the same string
        /// instance with the copy, which is harmless because .NET strings cannot be changed in
        /// place.
        /// </summary>
        public virtual string EmergencyTaxCode { get; set; }

        public virtual double? ScottishBRVariance { get; set; }

        public virtual double? SLRThreshold { get; set; }

        public virtual double? SLRRate { get; set; }

        /// <summary>
        /// Same short? type as SMPMaxHigh, but a separate property; nothing in this class keeps the
        /// PrvYr values in step with their counterparts without that suffix.
        /// </summary>
        public virtual short? SMPMaxHighPrvYr { get; set; }

        public virtual short? SMPMaxLowPrvYr { get; set; }

        public virtual double? SMPLowRatePrvYr { get; set; }

        public virtual double? SMPPercPrvYr { get; set; }

        public virtual double? CarFuelRate { get; set; }

        public virtual short? SAPMaxHighPrvYr { get; set; }

        public virtual short? SAPMaxLowPrvYr { get; set; }

        public virtual double? SAPLowRatePrvYr { get; set; }

        public virtual double? SAPPercPrvYr { get; set; }

        public virtual double? SAPLowRatePercPrvYr { get; set; }

        public virtual short? SPPMaxWeeksPrvYr { get; set; }

        public virtual double? SPPRatePrvYr { get; set; }

        public virtual double? SPPRatePercPrvYr { get; set; }

        /// <summary>
        /// Typed int? rather than bool, so any integer or null can be stored; no code here limits
        /// it to 0 and 1.
        /// </summary>
        public virtual int? ApplySSPAgeRestrictions { get; set; }

        public virtual short? MaxKITDays { get; set; }

        public virtual double? LegalMinHolidayWeeks { get; set; }

        /// <summary>
        /// Also an int? rather than a bool, with the same lack of range checking as
        /// ApplySSPAgeRestrictions.
        /// </summary>
        public virtual int? SmallEmployerFlag { get; set; }

        /// <summary>
        /// These three ages are independent short? values; nothing here requires the lower age to
        /// be below the upper age or the minimum age to fall between them.
        /// </summary>
        public virtual short? AutoenrolmentMinimumAge { get; set; }

        public virtual short? AutoenrolmentLowerAge { get; set; }

        public virtual short? AutoenrolmentUpperAge { get; set; }

        /// <summary>
        /// The three contribution values are stored separately, so the total is not derived from
        /// the employer and employee values and can disagree with their sum.
        /// </summary>
        public virtual double? AutoenrolmentMinimumEmployerContribution { get; set; }

        public virtual double? AutoenrolmentMinimumEmployeeContribution { get; set; }

        public virtual double? AutoenrolmentMinimumTotalContribution { get; set; }

        public virtual double? GARRADEXPensionPayFactor { get; set; }

        public virtual double? GARRADEXDefaultWTEHours { get; set; }

        /// <summary>
        /// Answers with the Type object for ViewCompanyTablesCurrentEntity, not with an instance,
        /// so callers can tell which entity type this projection corresponds to without creating
        /// one.
        /// </summary>
        public override Type EntityType => typeof(ViewCompanyTablesCurrentEntity);

        /// <summary>
        /// Builds a new projection through the public constructor using this instance's State, then
        /// copies every property declared in this class through an object initializer. All but
        /// EmergencyTaxCode are value types or nullable value types, so the copy holds its own
        /// values, and setting a property on the copy afterwards leaves this instance unchanged. A
        /// property left out of the initializer would come back as its type's default, for example
        /// null or DateTime.MinValue.
        /// </summary>
        public override object Clone() => new ViewCompanyTablesCurrentProjection(this.State)
        {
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

        /// <summary>
        /// Folds every declared property into one int by passing a running value by ref to Hash for
        /// each property in turn. Because all properties are settable, changing any of them changes
        /// the result, so an instance must not be mutated while it sits in a dictionary key or hash
        /// set.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed for the running value; each Hash call below receives whatever the previous call
            // left in hc.
            int hc = 37;

            // The calls follow the declaration order used by Clone; a property missing here would
            // still be copied by Clone but would have no effect on the hash.
            Hash(ref hc, this.EndOfTaxYear);
            Hash(ref hc, this.ValidFrom);
            Hash(ref hc, this.SSPWaitDays);
            Hash(ref hc, this.SSPLinkDays);
            Hash(ref hc, this.SSPMaxWks);
            Hash(ref hc, this.SSPTranWks);
            Hash(ref hc, this.SSPPercThresh);
            Hash(ref hc, this.SSPNICCompn);
            Hash(ref hc, this.SSPMaxAgeFemale);
            Hash(ref hc, this.SSPMaxAgeMale);
            Hash(ref hc, this.SMPMaxHigh);
            Hash(ref hc, this.SMPMaxLow);
            Hash(ref hc, this.SAPMaxHigh);
            Hash(ref hc, this.SAPMaxLow);
            Hash(ref hc, this.SPPMaxWeeks);
            Hash(ref hc, this.SMPLowRate);
            Hash(ref hc, this.SMPPerc);
            Hash(ref hc, this.SMPLowRatePerc);
            Hash(ref hc, this.SAPLowRate);
            Hash(ref hc, this.SAPPerc);
            Hash(ref hc, this.SAPLowRatePerc);
            Hash(ref hc, this.SPPRate);
            Hash(ref hc, this.SPPRatePerc);
            Hash(ref hc, this.SMPRecovdLrgEmp);
            Hash(ref hc, this.SMPRecovdSmlEmp);
            Hash(ref hc, this.SMPNICStdCompnPerc);
            Hash(ref hc, this.KCodeRegLim);
            Hash(ref hc, this.CarTaxYearDate);
            Hash(ref hc, this.CarPerc);
            Hash(ref hc, this.CarAgeToDate);
            Hash(ref hc, this.CarOldAge);
            Hash(ref hc, this.CarP32Mth);
            Hash(ref hc, this.CarListPerc);
            Hash(ref hc, this.CarMaxPrice);
            Hash(ref hc, this.CarMaxCapital);
            Hash(ref hc, this.CarClassicPrice);
            Hash(ref hc, this.CarClassicAge);
            Hash(ref hc, this.SMPNICompnSml);
            Hash(ref hc, this.CarsNoCC);
            Hash(ref hc, this.CarMinAccessory);
            Hash(ref hc, this.FuelRedElec);
            Hash(ref hc, this.FuelRedHybrid);
            Hash(ref hc, this.FuelRedE85);
            Hash(ref hc, this.FuelRedBiFuel);
            Hash(ref hc, this.FuelRedConv);
            Hash(ref hc, this.EmergencyTaxCode);
            Hash(ref hc, this.ScottishBRVariance);
            Hash(ref hc, this.SLRThreshold);
            Hash(ref hc, this.SLRRate);
            Hash(ref hc, this.SMPMaxHighPrvYr);
            Hash(ref hc, this.SMPMaxLowPrvYr);
            Hash(ref hc, this.SMPLowRatePrvYr);
            Hash(ref hc, this.SMPPercPrvYr);
            Hash(ref hc, this.CarFuelRate);
            Hash(ref hc, this.SAPMaxHighPrvYr);
            Hash(ref hc, this.SAPMaxLowPrvYr);
            Hash(ref hc, this.SAPLowRatePrvYr);
            Hash(ref hc, this.SAPPercPrvYr);
            Hash(ref hc, this.SAPLowRatePercPrvYr);
            Hash(ref hc, this.SPPMaxWeeksPrvYr);
            Hash(ref hc, this.SPPRatePrvYr);
            Hash(ref hc, this.SPPRatePercPrvYr);
            Hash(ref hc, this.ApplySSPAgeRestrictions);
            Hash(ref hc, this.MaxKITDays);
            Hash(ref hc, this.LegalMinHolidayWeeks);
            Hash(ref hc, this.SmallEmployerFlag);
            Hash(ref hc, this.AutoenrolmentMinimumAge);
            Hash(ref hc, this.AutoenrolmentLowerAge);
            Hash(ref hc, this.AutoenrolmentUpperAge);
            Hash(ref hc, this.AutoenrolmentMinimumEmployerContribution);
            Hash(ref hc, this.AutoenrolmentMinimumEmployeeContribution);
            Hash(ref hc, this.AutoenrolmentMinimumTotalContribution);
            Hash(ref hc, this.GARRADEXPensionPayFactor);
            // Last property in the list; a property added after GARRADEXDefaultWTEHours needs its
            // own Hash call here as well as a line in Clone.
            Hash(ref hc, this.GARRADEXDefaultWTEHours);

            // Returns whatever value the final Hash call left in hc; there is no further mixing
            // after the loop of calls.
            return hc;
        }
    }
}
