/*
 * Holds one row of the view_companytables source as a mutable record. It has nullable short,
 * double, int and DateTime columns, two non-nullable DateTime columns and one string column, and
 * each property carries an attribute naming its column. A new instance gets fresh identifier
 * objects from its field initializers, and the constructor sets most numeric columns to zero
 * rather than null. Validate yields a missing-UID result before any results from EntityValidator,
 * and it runs lazily as the caller enumerates. Clone and GetHashCode each list every column by
 * hand, so adding a column means updating the property list, Clone, GetHashCode and, for a zero
 * default, the constructor.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using LinqSpecs;

namespace SDK.DomainServices
{
    /// <summary>
    /// MetadataType points DataAnnotations at ViewCompanyTablesEntityMetadata for extra annotations
    /// on these properties. AccessTableSource carries the source name view_companytables, and every
    /// AccessColumnSource below carries a column name identical to its property name.
    /// </summary>
    [MetadataType(typeof(ViewCompanyTablesEntityMetadata))]
    [AccessTableSource("view_companytables")]
    public class ViewCompanyTablesEntity : IDomainEntity
    {
        /// <summary>
        /// Created along with the entity, so UID is non-null on a new instance; it becomes null
        /// only if null is assigned through UID, which is the case Validate reports.
        /// </summary>
        private ViewCompanyTablesIdentifier uid = new ViewCompanyTablesIdentifier();
        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast lets null through but throws InvalidCastException for any IIdentifier that
            // is not a ViewCompanyTablesIdentifier, so only this identifier type can ever be
            // stored.
            set { uid = (ViewCompanyTablesIdentifier) value; }
        }
        
        /// <summary>
        /// Nothing in this class reassigns this field, so Parent always returns the
        /// CompanyIdentifier created with the entity.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        /// <summary>
        /// Exposed through the interface type; the getter hands back the field itself, not a copy.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            set {
                if (uid == null) { uid = new ViewCompanyTablesIdentifier(); }

            }
        }

        /// <summary>
        /// Fixed at true, which matches the parent identifier that every instance carries from
        /// construction.
        /// </summary>
        public virtual bool HasParent => true;

        /// <summary>
        /// Reports the concrete class behind UID, the same type the UID setter casts to.
        /// </summary>
        public virtual System.Type IdentityType
        {
            get { return typeof(ViewCompanyTablesIdentifier); }
        }

        /// <summary>
        /// Reports the concrete class of the parent field created with the entity.
        /// </summary>
        public virtual System.Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }
        
        /// <summary>
        /// Because the method uses yield return, nothing runs until the result is enumerated, and a
        /// caller that stops after the first item never reaches EntityValidator. A null UID adds
        /// one result that names the UID member, and checking still continues afterwards.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // UID reads the uid field directly, so this is true only after null was assigned
            // through the UID setter.
            if (UID == null)
            {
                // The current UID and Parent are passed along with the message, so the UID
                // argument here is always null.
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }
            
            // Results from EntityValidator follow the UID result, in the order that call yields
            // them; it receives this entity, with this class as the generic argument.
            foreach (ValidationResult result in EntityValidator.Validate<ViewCompanyTablesEntity>(this, validationContext))
            {
                yield return result;
            }
            
        }
        
        /// <summary>
        /// Sets the listed numeric columns to 0, so a new entity starts with zeros rather than
        /// nulls. Columns not listed keep their defaults: every ShPP column, CarTaxYearDate,
        /// CarAgeToDate, EmergencyTaxCode, ApplySSPAgeRestrictions, SmallEmployerFlag and the three
        /// Autoenrolment contribution columns stay null, and EndOfTaxYear and ValidFrom stay
        /// DateTime.MinValue.
        /// </summary>
        public ViewCompanyTablesEntity()
        {
            // Each literal is cast to short or double to match the property's underlying type, and
            // the value then converts implicitly to the nullable type.
            SSPWaitDays = (short)0;
            SSPLinkDays = (short)0;
            SSPMaxWks = (short)0;
            SSPTranWks = (short)0;
            SSPPercThresh = (double)0;
            SSPNICCompn = (double)0;
            SSPMaxAgeFemale = (short)0;
            SSPMaxAgeMale = (short)0;
            SMPMaxHigh = (short)0;
            SMPMaxLow = (short)0;
            SAPMaxHigh = (short)0;
            SAPMaxLow = (short)0;
            SPPMaxWeeks = (short)0;
            SMPLowRate = (double)0;
            SMPPerc = (double)0;
            SMPLowRatePerc = (double)0;
            SAPLowRate = (double)0;
            SAPPerc = (double)0;
            SAPLowRatePerc = (double)0;
            SPPRate = (double)0;
            SPPRatePerc = (double)0;
            SMPRecovdLrgEmp = (double)0;
            SMPRecovdSmlEmp = (double)0;
            SMPNICStdCompnPerc = (double)0;
            KCodeRegLim = (double)0;
            CarPerc = (double)0;
            CarOldAge = (short)0;
            CarP32Mth = (short)0;
            CarListPerc = (double)0;
            CarMaxPrice = (double)0;
            CarMaxCapital = (double)0;
            CarClassicPrice = (double)0;
            CarClassicAge = (short)0;
            SMPNICompnSml = (double)0;
            CarsNoCC = (double)0;
            CarMinAccessory = (double)0;
            FuelRedElec = (double)0;
            FuelRedHybrid = (double)0;
            FuelRedE85 = (double)0;
            FuelRedBiFuel = (double)0;
            FuelRedConv = (double)0;
            ScottishBRVariance = (double)0;
            SLRThreshold = (double)0;
            SLRRate = (double)0;
            SMPMaxHighPrvYr = (short)0;
            SMPMaxLowPrvYr = (short)0;
            SMPLowRatePrvYr = (double)0;
            SMPPercPrvYr = (double)0;
            CarFuelRate = (double)0;
            SAPMaxHighPrvYr = (short)0;
            SAPMaxLowPrvYr = (short)0;
            SAPLowRatePrvYr = (double)0;
            SAPPercPrvYr = (double)0;
            SAPLowRatePercPrvYr = (double)0;
            SPPMaxWeeksPrvYr = (short)0;
            SPPRatePrvYr = (double)0;
            SPPRatePercPrvYr = (double)0;
            MaxKITDays = (short)0;
            LegalMinHolidayWeeks = (double)0;
            AutoenrolmentMinimumAge = (short)0;
            AutoenrolmentLowerAge = (short)0;
            AutoenrolmentUpperAge = (short)0;
            GARRADEXPensionPayFactor = (double)0;
            GARRADEXDefaultWTEHours = (double)0;
        }


        /// <summary>
        /// One of only two DateTime columns that are not nullable, so it cannot hold null; the
        /// constructor leaves it at DateTime.MinValue until it is set.
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear
        { get; set; }

        [AccessColumnSource("ValidFrom")]
        public virtual DateTime ValidFrom
        { get; set; }

        /// <summary>
        /// Nullable like most columns below, so null is distinct from a stored 0, which the
        /// constructor uses as the starting value.
        /// </summary>
        [AccessColumnSource("SSPWaitDays")]
        public virtual short? SSPWaitDays
        { get; set; }

        [AccessColumnSource("SSPLinkDays")]
        public virtual short? SSPLinkDays
        { get; set; }

        [AccessColumnSource("SSPMaxWks")]
        public virtual short? SSPMaxWks
        { get; set; }

        [AccessColumnSource("SSPTranWks")]
        public virtual short? SSPTranWks
        { get; set; }

        [AccessColumnSource("SSPPercThresh")]
        public virtual double? SSPPercThresh
        { get; set; }

        [AccessColumnSource("SSPNICCompn")]
        public virtual double? SSPNICCompn
        { get; set; }

        [AccessColumnSource("SSPMaxAgeFemale")]
        public virtual short? SSPMaxAgeFemale
        { get; set; }

        [AccessColumnSource("SSPMaxAgeMale")]
        public virtual short? SSPMaxAgeMale
        { get; set; }

        [AccessColumnSource("SMPMaxHigh")]
        public virtual short? SMPMaxHigh
        { get; set; }

        [AccessColumnSource("SMPMaxLow")]
        public virtual short? SMPMaxLow
        { get; set; }

        [AccessColumnSource("SAPMaxHigh")]
        public virtual short? SAPMaxHigh
        { get; set; }

        [AccessColumnSource("SAPMaxLow")]
        public virtual short? SAPMaxLow
        { get; set; }

        [AccessColumnSource("SPPMaxWeeks")]
        public virtual short? SPPMaxWeeks
        { get; set; }

        /// <summary>
        /// Unlike SPPMaxWeeks above, this column is not set by the constructor and starts null.
        /// </summary>
        [AccessColumnSource("ShPPMaxWeeks")]
        public virtual short? ShPPMaxWeeks
        { get; set; }

        [AccessColumnSource("SMPLowRate")]
        public virtual double? SMPLowRate
        { get; set; }

        [AccessColumnSource("SMPPerc")]
        public virtual double? SMPPerc
        { get; set; }

        [AccessColumnSource("SMPLowRatePerc")]
        public virtual double? SMPLowRatePerc
        { get; set; }

        [AccessColumnSource("SAPLowRate")]
        public virtual double? SAPLowRate
        { get; set; }

        [AccessColumnSource("SAPPerc")]
        public virtual double? SAPPerc
        { get; set; }

        [AccessColumnSource("SAPLowRatePerc")]
        public virtual double? SAPLowRatePerc
        { get; set; }

        [AccessColumnSource("SPPRate")]
        public virtual double? SPPRate
        { get; set; }

        /// <summary>
        /// Starts null, as do ShPPRatePerc and the other ShPP columns, while the matching SPP
        /// columns start at 0.
        /// </summary>
        [AccessColumnSource("ShPPRate")]
        public virtual double? ShPPRate
        { get; set; }

        [AccessColumnSource("SPPRatePerc")]
        public virtual double? SPPRatePerc
        { get; set; }

        [AccessColumnSource("ShPPRatePerc")]
        public virtual double? ShPPRatePerc
        { get; set; }

        [AccessColumnSource("SMPRecovdLrgEmp")]
        public virtual double? SMPRecovdLrgEmp
        { get; set; }

        [AccessColumnSource("SMPRecovdSmlEmp")]
        public virtual double? SMPRecovdSmlEmp
        { get; set; }

        [AccessColumnSource("SMPNICStdCompnPerc")]
        public virtual double? SMPNICStdCompnPerc
        { get; set; }

        [AccessColumnSource("KCodeRegLim")]
        public virtual double? KCodeRegLim
        { get; set; }

        /// <summary>
        /// A nullable date left null by the constructor; CarAgeToDate below is the only other
        /// nullable DateTime column.
        /// </summary>
        [AccessColumnSource("CarTaxYearDate")]
        public virtual DateTime? CarTaxYearDate
        { get; set; }

        [AccessColumnSource("CarPerc")]
        public virtual double? CarPerc
        { get; set; }

        [AccessColumnSource("CarAgeToDate")]
        public virtual DateTime? CarAgeToDate
        { get; set; }

        [AccessColumnSource("CarOldAge")]
        public virtual short? CarOldAge
        { get; set; }

        [AccessColumnSource("CarP32Mth")]
        public virtual short? CarP32Mth
        { get; set; }

        [AccessColumnSource("CarListPerc")]
        public virtual double? CarListPerc
        { get; set; }

        [AccessColumnSource("CarMaxPrice")]
        public virtual double? CarMaxPrice
        { get; set; }

        [AccessColumnSource("CarMaxCapital")]
        public virtual double? CarMaxCapital
        { get; set; }

        [AccessColumnSource("CarClassicPrice")]
        public virtual double? CarClassicPrice
        { get; set; }

        [AccessColumnSource("CarClassicAge")]
        public virtual short? CarClassicAge
        { get; set; }

        [AccessColumnSource("SMPNICompnSml")]
        public virtual double? SMPNICompnSml
        { get; set; }

        [AccessColumnSource("CarsNoCC")]
        public virtual double? CarsNoCC
        { get; set; }

        [AccessColumnSource("CarMinAccessory")]
        public virtual double? CarMinAccessory
        { get; set; }

        [AccessColumnSource("FuelRedElec")]
        public virtual double? FuelRedElec
        { get; set; }

        [AccessColumnSource("FuelRedHybrid")]
        public virtual double? FuelRedHybrid
        { get; set; }

        [AccessColumnSource("FuelRedE85")]
        public virtual double? FuelRedE85
        { get; set; }

        [AccessColumnSource("FuelRedBiFuel")]
        public virtual double? FuelRedBiFuel
        { get; set; }

        [AccessColumnSource("FuelRedConv")]
        public virtual double? FuelRedConv
        { get; set; }

        /// <summary>
        /// The only reference-typed column, and it starts null. Clone copies the reference, and
        /// because .NET strings are immutable, neither entity can change the other's value through
        /// it.
        /// </summary>
        [AccessColumnSource("EmergencyTaxCode")]
        public virtual string EmergencyTaxCode
        { get; set; }

        [AccessColumnSource("ScottishBRVariance")]
        public virtual double? ScottishBRVariance
        { get; set; }

        [AccessColumnSource("SLRThreshold")]
        public virtual double? SLRThreshold
        { get; set; }

        [AccessColumnSource("SLRRate")]
        public virtual double? SLRRate
        { get; set; }

        /// <summary>
        /// Each PrvYr column is stored separately from the current column of the same stem, and
        /// Clone and GetHashCode treat the two as independent values.
        /// </summary>
        [AccessColumnSource("SMPMaxHighPrvYr")]
        public virtual short? SMPMaxHighPrvYr
        { get; set; }

        [AccessColumnSource("SMPMaxLowPrvYr")]
        public virtual short? SMPMaxLowPrvYr
        { get; set; }

        [AccessColumnSource("SMPLowRatePrvYr")]
        public virtual double? SMPLowRatePrvYr
        { get; set; }

        [AccessColumnSource("SMPPercPrvYr")]
        public virtual double? SMPPercPrvYr
        { get; set; }

        [AccessColumnSource("CarFuelRate")]
        public virtual double? CarFuelRate
        { get; set; }

        [AccessColumnSource("SAPMaxHighPrvYr")]
        public virtual short? SAPMaxHighPrvYr
        { get; set; }

        [AccessColumnSource("SAPMaxLowPrvYr")]
        public virtual short? SAPMaxLowPrvYr
        { get; set; }

        [AccessColumnSource("SAPLowRatePrvYr")]
        public virtual double? SAPLowRatePrvYr
        { get; set; }

        [AccessColumnSource("SAPPercPrvYr")]
        public virtual double? SAPPercPrvYr
        { get; set; }

        [AccessColumnSource("SAPLowRatePercPrvYr")]
        public virtual double? SAPLowRatePercPrvYr
        { get; set; }

        [AccessColumnSource("SPPMaxWeeksPrvYr")]
        public virtual short? SPPMaxWeeksPrvYr
        { get; set; }

        [AccessColumnSource("ShPPMaxWeeksPrvYr")]
        public virtual short? ShPPMaxWeeksPrvYr
        { get; set; }

        [AccessColumnSource("SPPRatePrvYr")]
        public virtual double? SPPRatePrvYr
        { get; set; }

        [AccessColumnSource("ShPPRatePrvYr")]
        public virtual double? ShPPRatePrvYr
        { get; set; }

        [AccessColumnSource("SPPRatePercPrvYr")]
        public virtual double? SPPRatePercPrvYr
        { get; set; }

        [AccessColumnSource("ShPPRatePercPrvYr")]
        public virtual double? ShPPRatePercPrvYr
        { get; set; }
        /// <summary>
        /// Typed int? rather than short?, and not set by the constructor, so it starts null.
        /// </summary>
        [AccessColumnSource("ApplySSPAgeRestrictions")]
        public virtual int? ApplySSPAgeRestrictions
        { get; set; }

        [AccessColumnSource("MaxKITDays")]
        public virtual short? MaxKITDays
        { get; set; }

        [AccessColumnSource("LegalMinHolidayWeeks")]
        public virtual double? LegalMinHolidayWeeks
        { get; set; }

        /// <summary>
        /// Another int? column that the constructor leaves null.
        /// </summary>
        [AccessColumnSource("SmallEmployerFlag")]
        public virtual int? SmallEmployerFlag
        { get; set; }

        [AccessColumnSource("AutoenrolmentMinimumAge")]
        public virtual short? AutoenrolmentMinimumAge
        { get; set; }

        [AccessColumnSource("AutoenrolmentLowerAge")]
        public virtual short? AutoenrolmentLowerAge
        { get; set; }

        [AccessColumnSource("AutoenrolmentUpperAge")]
        public virtual short? AutoenrolmentUpperAge
        { get; set; }

        /// <summary>
        /// This and the next two contribution columns are double? values the constructor does not
        /// set, so they start null while the Autoenrolment age columns above start at 0.
        /// </summary>
        [AccessColumnSource("AutoenrolmentMinimumEmployerContribution")]
        public virtual double? AutoenrolmentMinimumEmployerContribution
        { get; set; }

        [AccessColumnSource("AutoenrolmentMinimumEmployeeContribution")]
        public virtual double? AutoenrolmentMinimumEmployeeContribution
        { get; set; }

        [AccessColumnSource("AutoenrolmentMinimumTotalContribution")]
        public virtual double? AutoenrolmentMinimumTotalContribution
        { get; set; }

        [AccessColumnSource("GARRADEXPensionPayFactor")]
        public virtual double? GARRADEXPensionPayFactor
        { get; set; }

        /// <summary>
        /// The last mapped column; Clone and GetHashCode both end with it, so a column added after
        /// it has to be appended to both lists as well.
        /// </summary>
        [AccessColumnSource("GARRADEXDefaultWTEHours")]
        public virtual double? GARRADEXDefaultWTEHours
        { get; set; }


        /// <summary>
        /// Builds a property-by-property copy of every column. The object initializer runs after
        /// the constructor, so it overwrites the constructor's zeros: a source whose SSPWaitDays is
        /// null yields a clone whose SSPWaitDays is null, not 0. uid and parent are not copied; the
        /// clone gets new identifier objects from the field initializers. Because every
        /// ViewCompanyTablesIdentifier equals every other, the clone's UID still compares equal to
        /// the source's.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCompanyTablesEntity
            {
                EndOfTaxYear = EndOfTaxYear,
                ValidFrom = ValidFrom,
                SSPWaitDays = SSPWaitDays,
                SSPLinkDays = SSPLinkDays,
                SSPMaxWks = SSPMaxWks,
                SSPTranWks = SSPTranWks,
                SSPPercThresh = SSPPercThresh,
                SSPNICCompn = SSPNICCompn,
                SSPMaxAgeFemale = SSPMaxAgeFemale,
                SSPMaxAgeMale = SSPMaxAgeMale,
                SMPMaxHigh = SMPMaxHigh,
                SMPMaxLow = SMPMaxLow,
                SAPMaxHigh = SAPMaxHigh,
                SAPMaxLow = SAPMaxLow,
                SPPMaxWeeks = SPPMaxWeeks,
                ShPPMaxWeeks = ShPPMaxWeeks,
                SMPLowRate = SMPLowRate,
                SMPPerc = SMPPerc,
                SMPLowRatePerc = SMPLowRatePerc,
                SAPLowRate = SAPLowRate,
                SAPPerc = SAPPerc,
                SAPLowRatePerc = SAPLowRatePerc,
                SPPRate = SPPRate,
                ShPPRate = ShPPRate,
                SPPRatePerc = SPPRatePerc,
                ShPPRatePerc = ShPPRatePerc,
                SMPRecovdLrgEmp = SMPRecovdLrgEmp,
                SMPRecovdSmlEmp = SMPRecovdSmlEmp,
                SMPNICStdCompnPerc = SMPNICStdCompnPerc,
                KCodeRegLim = KCodeRegLim,
                CarTaxYearDate = CarTaxYearDate,
                CarPerc = CarPerc,
                CarAgeToDate = CarAgeToDate,
                CarOldAge = CarOldAge,
                CarP32Mth = CarP32Mth,
                CarListPerc = CarListPerc,
                CarMaxPrice = CarMaxPrice,
                CarMaxCapital = CarMaxCapital,
                CarClassicPrice = CarClassicPrice,
                CarClassicAge = CarClassicAge,
                SMPNICompnSml = SMPNICompnSml,
                CarsNoCC = CarsNoCC,
                CarMinAccessory = CarMinAccessory,
                FuelRedElec = FuelRedElec,
                FuelRedHybrid = FuelRedHybrid,
                FuelRedE85 = FuelRedE85,
                FuelRedBiFuel = FuelRedBiFuel,
                FuelRedConv = FuelRedConv,
                EmergencyTaxCode = EmergencyTaxCode,
                ScottishBRVariance = ScottishBRVariance,
                SLRThreshold = SLRThreshold,
                SLRRate = SLRRate,
                SMPMaxHighPrvYr = SMPMaxHighPrvYr,
                SMPMaxLowPrvYr = SMPMaxLowPrvYr,
                SMPLowRatePrvYr = SMPLowRatePrvYr,
                SMPPercPrvYr = SMPPercPrvYr,
                CarFuelRate = CarFuelRate,
                SAPMaxHighPrvYr = SAPMaxHighPrvYr,
                SAPMaxLowPrvYr = SAPMaxLowPrvYr,
                SAPLowRatePrvYr = SAPLowRatePrvYr,
                SAPPercPrvYr = SAPPercPrvYr,
                SAPLowRatePercPrvYr = SAPLowRatePercPrvYr,
                SPPMaxWeeksPrvYr = SPPMaxWeeksPrvYr,
                ShPPMaxWeeksPrvYr = ShPPMaxWeeksPrvYr,
                SPPRatePrvYr = SPPRatePrvYr,
                ShPPRatePrvYr = ShPPRatePrvYr,
                SPPRatePercPrvYr = SPPRatePercPrvYr,
                ShPPRatePercPrvYr = ShPPRatePercPrvYr,
                ApplySSPAgeRestrictions = ApplySSPAgeRestrictions,
                MaxKITDays = MaxKITDays,
                LegalMinHolidayWeeks = LegalMinHolidayWeeks,
                SmallEmployerFlag = SmallEmployerFlag,
                AutoenrolmentMinimumAge = AutoenrolmentMinimumAge,
                AutoenrolmentLowerAge = AutoenrolmentLowerAge,
                AutoenrolmentUpperAge = AutoenrolmentUpperAge,
                AutoenrolmentMinimumEmployerContribution = AutoenrolmentMinimumEmployerContribution,
                AutoenrolmentMinimumEmployeeContribution = AutoenrolmentMinimumEmployeeContribution,
                AutoenrolmentMinimumTotalContribution = AutoenrolmentMinimumTotalContribution,
                GARRADEXPensionPayFactor = GARRADEXPensionPayFactor,
                GARRADEXDefaultWTEHours = GARRADEXDefaultWTEHours
            };
        }
        /// <summary>
        /// Starts from 37 and passes the running value by ref to Entity.Hash once per column, in
        /// the order the properties are declared. The result therefore reflects every column but
        /// neither UID nor Parent. Because all the inputs are settable properties, the hash changes
        /// whenever a column value changes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, ValidFrom);
            Entity.Hash(ref hash, SSPWaitDays);
            Entity.Hash(ref hash, SSPLinkDays);
            Entity.Hash(ref hash, SSPMaxWks);
            Entity.Hash(ref hash, SSPTranWks);
            Entity.Hash(ref hash, SSPPercThresh);
            Entity.Hash(ref hash, SSPNICCompn);
            Entity.Hash(ref hash, SSPMaxAgeFemale);
            Entity.Hash(ref hash, SSPMaxAgeMale);
            Entity.Hash(ref hash, SMPMaxHigh);
            Entity.Hash(ref hash, SMPMaxLow);
            Entity.Hash(ref hash, SAPMaxHigh);
            Entity.Hash(ref hash, SAPMaxLow);
            Entity.Hash(ref hash, SPPMaxWeeks);
            Entity.Hash(ref hash, ShPPMaxWeeks);
            Entity.Hash(ref hash, SMPLowRate);
            Entity.Hash(ref hash, SMPPerc);
            Entity.Hash(ref hash, SMPLowRatePerc);
            Entity.Hash(ref hash, SAPLowRate);
            Entity.Hash(ref hash, SAPPerc);
            Entity.Hash(ref hash, SAPLowRatePerc);
            Entity.Hash(ref hash, SPPRate);
            Entity.Hash(ref hash, ShPPRate);
            Entity.Hash(ref hash, SPPRatePerc);
            Entity.Hash(ref hash, ShPPRatePerc);
            Entity.Hash(ref hash, SMPRecovdLrgEmp);
            Entity.Hash(ref hash, SMPRecovdSmlEmp);
            Entity.Hash(ref hash, SMPNICStdCompnPerc);
            Entity.Hash(ref hash, KCodeRegLim);
            Entity.Hash(ref hash, CarTaxYearDate);
            Entity.Hash(ref hash, CarPerc);
            Entity.Hash(ref hash, CarAgeToDate);
            Entity.Hash(ref hash, CarOldAge);
            Entity.Hash(ref hash, CarP32Mth);
            Entity.Hash(ref hash, CarListPerc);
            Entity.Hash(ref hash, CarMaxPrice);
            Entity.Hash(ref hash, CarMaxCapital);
            Entity.Hash(ref hash, CarClassicPrice);
            Entity.Hash(ref hash, CarClassicAge);
            Entity.Hash(ref hash, SMPNICompnSml);
            Entity.Hash(ref hash, CarsNoCC);
            Entity.Hash(ref hash, CarMinAccessory);
            Entity.Hash(ref hash, FuelRedElec);
            Entity.Hash(ref hash, FuelRedHybrid);
            Entity.Hash(ref hash, FuelRedE85);
            Entity.Hash(ref hash, FuelRedBiFuel);
            Entity.Hash(ref hash, FuelRedConv);
            // EmergencyTaxCode is the only reference value folded in, and it may be null; how a
            // null is combined is left to Entity.Hash.
            Entity.Hash(ref hash, EmergencyTaxCode);
            Entity.Hash(ref hash, ScottishBRVariance);
            Entity.Hash(ref hash, SLRThreshold);
            Entity.Hash(ref hash, SLRRate);
            Entity.Hash(ref hash, SMPMaxHighPrvYr);
            Entity.Hash(ref hash, SMPMaxLowPrvYr);
            Entity.Hash(ref hash, SMPLowRatePrvYr);
            Entity.Hash(ref hash, SMPPercPrvYr);
            Entity.Hash(ref hash, CarFuelRate);
            Entity.Hash(ref hash, SAPMaxHighPrvYr);
            Entity.Hash(ref hash, SAPMaxLowPrvYr);
            Entity.Hash(ref hash, SAPLowRatePrvYr);
            Entity.Hash(ref hash, SAPPercPrvYr);
            Entity.Hash(ref hash, SAPLowRatePercPrvYr);
            Entity.Hash(ref hash, SPPMaxWeeksPrvYr);
            Entity.Hash(ref hash, ShPPMaxWeeksPrvYr);
            Entity.Hash(ref hash, SPPRatePrvYr);
            Entity.Hash(ref hash, ShPPRatePrvYr);
            Entity.Hash(ref hash, SPPRatePercPrvYr);
            Entity.Hash(ref hash, ShPPRatePercPrvYr);
            Entity.Hash(ref hash, ApplySSPAgeRestrictions);
            Entity.Hash(ref hash, MaxKITDays);
            Entity.Hash(ref hash, LegalMinHolidayWeeks);
            Entity.Hash(ref hash, SmallEmployerFlag);
            Entity.Hash(ref hash, AutoenrolmentMinimumAge);
            Entity.Hash(ref hash, AutoenrolmentLowerAge);
            Entity.Hash(ref hash, AutoenrolmentUpperAge);
            Entity.Hash(ref hash, AutoenrolmentMinimumEmployerContribution);
            Entity.Hash(ref hash, AutoenrolmentMinimumEmployeeContribution);
            Entity.Hash(ref hash, AutoenrolmentMinimumTotalContribution);
            Entity.Hash(ref hash, GARRADEXPensionPayFactor);
            Entity.Hash(ref hash, GARRADEXDefaultWTEHours);
            // The value accumulated across all the Entity.Hash calls is returned with no further
            // mixing.
            return hash;
        }
    }
}
