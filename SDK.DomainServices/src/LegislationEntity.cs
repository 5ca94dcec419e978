/*
 * Holds one record of settings from the sgtbl_LegislationDetails table. Each setting is a nullable
 * number, a nullable date or one of two bools, and each property is tied to a column of the same
 * name by AccessColumnSource. The record also carries a LegislationIdentifier UID and a
 * CompanyIdentifier parent. The constructor puts 0 into most nullable numeric settings and true
 * into ApplySSPAgeRestrictions, leaving the dates and some numeric settings null. Clone builds a
 * new entity through that constructor and then copies the settings over it, GetHashCode folds the
 * same settings into a seed of 37 through Entity.Hash, and Validate lazily yields a UID check
 * followed by EntityValidator's results.
 */
#region using directives

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

#endregion

namespace SDK.DomainServices
{
    /// <summary>
    /// MetadataType, from System.ComponentModel.DataAnnotations, lets LegislationEntityMetadata
    /// carry attributes that apply to these properties without placing them on this class;
    /// AccessTableSource names the table the record belongs to.
    /// </summary>
    [AccessTableSource("sgtbl_LegislationDetails")]
    [MetadataType(typeof(LegislationEntityMetadata))]
    public class LegislationEntity : IDomainEntity
    {
        #region uid
        /// <summary>
        /// Backing field for UID. It starts as a new LegislationIdentifier, so a freshly built
        /// entity passes the UID null check in Validate without any further setup.
        /// </summary>
        LegislationIdentifier uid = new LegislationIdentifier();

        /// <summary>
        /// Exposed through the IIdentifier interface but stored as the concrete
        /// LegislationIdentifier type held in uid.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast accepts a LegislationIdentifier or null; any other IIdentifier
            // implementation throws InvalidCastException here. Assigning null is the only way the
            // UID check in Validate can report an error.
            set { uid = (LegislationIdentifier)value; }
        }
        #endregion uid

        #region Parent
        /// <summary>
        /// Created together with the entity and handed out by the Parent getter; nothing in this
        /// class assigns it again.
        /// </summary>
        CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IParentIdentifier Parent
        {
            // Returns the CompanyIdentifier held in parent, typed as IParentIdentifier.
            get { return parent; }
            set
            {
                if (uid == null)
                    uid = new LegislationIdentifier();
            }
        }
        #endregion

        #region HasParent
        /// <summary>
        /// Fixed at true for every instance, matching the CompanyIdentifier parent the entity is
        /// created with.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }
        #endregion HasParent

        #region IdentityType
        /// <summary>
        /// Reports LegislationIdentifier, the same type the UID setter casts to, so a value of any
        /// other type given to UID throws.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(LegislationIdentifier); }
        }
        #endregion IdentityType

        #region ParentIdentityType
        /// <summary>
        /// Reports CompanyIdentifier, the type of the parent field returned by Parent.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }
        #endregion ParentIdentityType

        #region Validate
        /// <summary>
        /// An iterator: nothing here runs until the result is enumerated, and every enumeration
        /// repeats both the UID check and the EntityValidator call. A UID error does not stop the
        /// general validation, so one pass can report the UID problem and the validator's own
        /// results together.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

            // EntityValidator's results are passed through one at a time, in the order it yields
            // them, after any UID error.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Puts 0 into most nullable settings, so a new entity reads 0 from them rather than null.
        /// CarTaxYearDate, CarAgeToDate, ApprenticeLevyDeferredDate, the three AeMinimum
        /// contribution values, the ShPP settings, MaxSPLITDays, ShPPRateNextYear and
        /// SPBPRateNextYear are not set here and stay null.
        /// </summary>
        public LegislationEntity()
        {
            // new short?((short)0) gives a value with HasValue true and Value 0, which code
            // testing HasValue treats differently from null.
            SSPWaitDays = new short?((short)0);
            SSPLinkDays = new short?((short)0);
            SSPMaxWks = new short?((short)0);
            SSPTranWks = new short?((short)0);
            SSPPercThresh = new double?(0);
            // The double? settings get 0 in the same way, so arithmetic on Value works on a new
            // entity without a null check.
            SSPNICCompn = new double?(0);
            SSPMaxAgeFemale = new short?((short)0);
            SSPMaxAgeMale = new short?((short)0);
            SMPMaxHigh = new short?((short)0);
            SMPMaxLow = new short?((short)0);
            SAPMaxHigh = new short?((short)0);
            SAPMaxLow = new short?((short)0);
            SPPMaxWeeks = new short?((short)0);
            SMPLowRate = new double?(0);
            SMPPerc = new double?(0);
            SMPLowRatePerc = new double?(0);
            SAPLowRate = new double?(0);
            SAPPerc = new double?(0);
            SAPLowRatePerc = new double?(0);
            SPPRate = new double?(0);
            SPPRatePerc = new double?(0);
            SMPRecovdLrgEmp = new double?(0);
            SMPRecovdSmlEmp = new double?(0);
            SMPNICStdCompnPerc = new double?(0);
            CarPerc = new double?(0);
            CarOldAge = new short?((short)0);
            CarP32Mth = new short?((short)0);
            CarListPerc = new double?(0);
            CarMaxPrice = new double?(0);
            CarMaxCapital = new double?(0);
            CarClassicPrice = new double?(0);
            CarClassicAge = new short?((short)0);
            SMPNICompnSml = new double?(0);
            CarsNoCC = new double?(0);
            CarMinAccessory = new double?(0);
            FuelRedElec = new double?(0);
            FuelRedHybrid = new double?(0);
            FuelRedE85 = new double?(0);
            FuelRedBiFuel = new double?(0);
            FuelRedConv = new double?(0);
            SLRThreshold = new double?(0);
            SLRRate = new double?(0);
            SMPMaxHighPrvYr = new short?((short)0);
            SMPMaxLowPrvYr = new short?((short)0);
            SMPLowRatePrvYr = new double?(0);
            SMPPercPrvYr = new double?(0);
            SMPLowRatePercPrvYr = new double?(0);
            CarFuelRate = new double?(0);
            SAPMaxHighPrvYr = new short?((short)0);
            SAPMaxLowPrvYr = new short?((short)0);
            SAPLowRatePrvYr = new double?(0);
            SAPPercPrvYr = new double?(0);
            SAPLowRatePercPrvYr = new double?(0);
            SPPMaxWeeksPrvYr = new short?((short)0);
            SPPRatePrvYr = new double?(0);
            SPPRatePercPrvYr = new double?(0);
            // The only setting given a true default; a new entity starts with
            // ApplySSPAgeRestrictions on.
            ApplySSPAgeRestrictions = true;
            MaxKITDays = new short?((short)0);
            LegalMinHolWks = new double?(0);
            AeMinimumAge = new short?((short)0);
            AeLowerAge = new short?((short)0);
            AeUpperAge = new short?((short)0);
            EmploymentAllowanceLimit = new double?(0);
            GARRADEXPensionPayFactor = new double?(0);
            GARRADEXDefaultWTEHours = new double?(0);
            // Keeps ApprenticeLevyDeferred false on a new entity, while ApprenticeLevyDeferredDate
            // is left null.
            ApprenticeLevyDeferred = false;
            ApprenticeLevyRate = new double?(0);
            ApprenticeLevyAllowance = new double?(0);
            ApprenticeLevyThreshold = new double?(0);
            SMPLowRateNextYear = new double?(0);
            SAPLowRateNextYear = new double?(0);
            SPPRateNextYear = new double?(0);
            SPBPMaxWeeks = new short?((short)0);
            SPBPMaxWeeksPrvYr = new short?((short)0);
            SPBPRate = new double?(0);
            SPBPRatePerc = new double?(0);
            SPBPRatePrvYr = new double?(0);
            SPBPRatePercPrvYr = new double?(0);
        }
        #endregion

        #region clone
        /// <summary>
        /// The object initializer runs after the constructor, so each copied value replaces the
        /// constructor default. For example, a source with SSPWaitDays null gives a clone with
        /// null, not 0, and a set CarTaxYearDate is carried over even though the constructor leaves
        /// it null. The copied members are nullable value types, bools and DateTime?, so they are
        /// copied by value. uid and parent are not copied; the clone gets the new identifiers made
        /// by its own field initializers.
        /// </summary>
        public virtual object Clone()
        {
            // Built through the public constructor, which sets the zero defaults that the
            // initializer list then overwrites.
            return new LegislationEntity()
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
                SLRThreshold = this.SLRThreshold, 
                SLRRate = this.SLRRate, 
                SMPMaxHighPrvYr = this.SMPMaxHighPrvYr, 
                SMPMaxLowPrvYr = this.SMPMaxLowPrvYr, 
                SMPLowRatePrvYr = this.SMPLowRatePrvYr, 
                SMPPercPrvYr = this.SMPPercPrvYr, 
                SMPLowRatePercPrvYr = this.SMPLowRatePercPrvYr, 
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
                LegalMinHolWks = this.LegalMinHolWks, 
                AeMinimumAge = this.AeMinimumAge, 
                AeLowerAge = this.AeLowerAge, 
                AeUpperAge = this.AeUpperAge, 
                AeMinimumErContribution = this.AeMinimumErContribution, 
                AeMinimumEeContribution = this.AeMinimumEeContribution, 
                AeMinimumTotalContribution = this.AeMinimumTotalContribution, 
                EmploymentAllowanceLimit = this.EmploymentAllowanceLimit, 
                GARRADEXPensionPayFactor = this.GARRADEXPensionPayFactor, 
                GARRADEXDefaultWTEHours = this.GARRADEXDefaultWTEHours, 
                ApprenticeLevyDeferred = this.ApprenticeLevyDeferred, 
                ApprenticeLevyDeferredDate = this.ApprenticeLevyDeferredDate, 
                ApprenticeLevyRate = this.ApprenticeLevyRate, 
                ApprenticeLevyAllowance = this.ApprenticeLevyAllowance, 
                ApprenticeLevyThreshold = this.ApprenticeLevyThreshold, 
                ShPPMaxWeeks = this.ShPPMaxWeeks, 
                ShPPMaxWeeksPrvYr = this.ShPPMaxWeeksPrvYr, 
                ShPPRate = this.ShPPRate, 
                ShPPRatePerc = this.ShPPRatePerc, 
                ShPPRatePrvYr = this.ShPPRatePrvYr, 
                ShPPRatePercPrvYr = this.ShPPRatePercPrvYr, 
                MaxSPLITDays = this.MaxSPLITDays, 
                SMPLowRateNextYear = this.SMPLowRateNextYear, 
                SAPLowRateNextYear = this.SAPLowRateNextYear, 
                SPPRateNextYear = this.SPPRateNextYear, 
                ShPPRateNextYear = this.ShPPRateNextYear, 
                SPBPMaxWeeks = this.SPBPMaxWeeks, 
                SPBPMaxWeeksPrvYr = this.SPBPMaxWeeksPrvYr, 
                SPBPRate = this.SPBPRate, 
                SPBPRatePerc = this.SPBPRatePerc, 
                SPBPRatePrvYr = this.SPBPRatePrvYr, 
                SPBPRatePercPrvYr = this.SPBPRatePercPrvYr, 
                SPBPRateNextYear = this.SPBPRateNextYear
            };
        }
        #endregion clone

        #region GetHashCode
        /// <summary>
        /// Starts from 37 and passes each setting in turn to Entity.Hash, which updates hash
        /// through its ref parameter. UID and Parent are not part of it, so two entities with equal
        /// settings but different identifiers give the same value. The property list here matches
        /// the one in Clone; a new mapped property needs a line in both to be copied and hashed.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed for the running hash; every Entity.Hash call below reads this variable and
            // writes it back.
            int hash = 37;

            // Each call receives the hash left by the previous call, so the value depends on every
            // setting passed before it.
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
            Entity.Hash(ref hash, SMPLowRate);
            Entity.Hash(ref hash, SMPPerc);
            Entity.Hash(ref hash, SMPLowRatePerc);
            Entity.Hash(ref hash, SAPLowRate);
            Entity.Hash(ref hash, SAPPerc);
            Entity.Hash(ref hash, SAPLowRatePerc);
            Entity.Hash(ref hash, SPPRate);
            Entity.Hash(ref hash, SPPRatePerc);
            Entity.Hash(ref hash, SMPRecovdLrgEmp);
            Entity.Hash(ref hash, SMPRecovdSmlEmp);
            Entity.Hash(ref hash, SMPNICStdCompnPerc);
            // Nullable DateTime settings are hashed alongside the numbers, including when they are
            // null.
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
            Entity.Hash(ref hash, SLRThreshold);
            Entity.Hash(ref hash, SLRRate);
            Entity.Hash(ref hash, SMPMaxHighPrvYr);
            Entity.Hash(ref hash, SMPMaxLowPrvYr);
            Entity.Hash(ref hash, SMPLowRatePrvYr);
            Entity.Hash(ref hash, SMPPercPrvYr);
            Entity.Hash(ref hash, SMPLowRatePercPrvYr);
            Entity.Hash(ref hash, CarFuelRate);
            Entity.Hash(ref hash, SAPMaxHighPrvYr);
            Entity.Hash(ref hash, SAPMaxLowPrvYr);
            Entity.Hash(ref hash, SAPLowRatePrvYr);
            Entity.Hash(ref hash, SAPPercPrvYr);
            Entity.Hash(ref hash, SAPLowRatePercPrvYr);
            Entity.Hash(ref hash, SPPMaxWeeksPrvYr);
            Entity.Hash(ref hash, SPPRatePrvYr);
            Entity.Hash(ref hash, SPPRatePercPrvYr);
            // The bool settings are folded in as well, here and at ApprenticeLevyDeferred.
            Entity.Hash(ref hash, ApplySSPAgeRestrictions);
            Entity.Hash(ref hash, MaxKITDays);
            Entity.Hash(ref hash, LegalMinHolWks);
            Entity.Hash(ref hash, AeMinimumAge);
            Entity.Hash(ref hash, AeLowerAge);
            Entity.Hash(ref hash, AeUpperAge);
            Entity.Hash(ref hash, AeMinimumErContribution);
            Entity.Hash(ref hash, AeMinimumEeContribution);
            Entity.Hash(ref hash, AeMinimumTotalContribution);
            Entity.Hash(ref hash, EmploymentAllowanceLimit);
            Entity.Hash(ref hash, GARRADEXPensionPayFactor);
            Entity.Hash(ref hash, GARRADEXDefaultWTEHours);
            Entity.Hash(ref hash, ApprenticeLevyDeferred);
            Entity.Hash(ref hash, ApprenticeLevyDeferredDate);
            Entity.Hash(ref hash, ApprenticeLevyRate);
            Entity.Hash(ref hash, ApprenticeLevyAllowance);
            Entity.Hash(ref hash, ApprenticeLevyThreshold);
            Entity.Hash(ref hash, ShPPMaxWeeks);
            Entity.Hash(ref hash, ShPPMaxWeeksPrvYr);
            Entity.Hash(ref hash, ShPPRate);
            Entity.Hash(ref hash, ShPPRatePerc);
            Entity.Hash(ref hash, ShPPRatePrvYr);
            Entity.Hash(ref hash, ShPPRatePercPrvYr);
            Entity.Hash(ref hash, MaxSPLITDays);
            Entity.Hash(ref hash, SMPLowRateNextYear);
            Entity.Hash(ref hash, SAPLowRateNextYear);
            Entity.Hash(ref hash, SPPRateNextYear);
            Entity.Hash(ref hash, ShPPRateNextYear);
            Entity.Hash(ref hash, SPBPMaxWeeks);
            Entity.Hash(ref hash, SPBPMaxWeeksPrvYr);
            Entity.Hash(ref hash, SPBPRate);
            Entity.Hash(ref hash, SPBPRatePerc);
            Entity.Hash(ref hash, SPBPRatePrvYr);
            Entity.Hash(ref hash, SPBPRatePercPrvYr);
            // Last setting folded in; the method returns hash as this call leaves it.
            Entity.Hash(ref hash, SPBPRateNextYear);
            return hash;
        }
        #endregion GetHashCode

        #region SSPWaitDays
        /// <summary>
        /// Each setting below is a virtual auto-property whose AccessColumnSource attribute names a
        /// column spelt the same as the property. Renaming a property does not change the column
        /// name in its attribute.
        /// </summary>
        [AccessColumnSource("SSPWaitDays")]
        public virtual short? SSPWaitDays
        { get; set; }
        #endregion SSPWaitDays

        #region SSPLinkDays
        /// <summary>
        /// short? like SSPWaitDays; starts at 0 on a new entity and is copied and hashed like the
        /// rest.
        /// </summary>
        [AccessColumnSource("SSPLinkDays")]
        public virtual short? SSPLinkDays
        { get; set; }
        #endregion SSPLinkDays

        #region SSPMaxWks
        [AccessColumnSource("SSPMaxWks")]
        public virtual short? SSPMaxWks
        { get; set; }
        #endregion SSPMaxWks

        #region SSPTranWks
        [AccessColumnSource("SSPTranWks")]
        public virtual short? SSPTranWks
        { get; set; }
        #endregion SSPTranWks

        #region SSPPercThresh
        /// <summary>
        /// First double? setting in the list; it starts at 0 and can be set to null to mean no
        /// value.
        /// </summary>
        [AccessColumnSource("SSPPercThresh")]
        public virtual double? SSPPercThresh
        { get; set; }
        #endregion SSPPercThresh

        #region SSPNICCompn
        [AccessColumnSource("SSPNICCompn")]
        public virtual double? SSPNICCompn
        { get; set; }
        #endregion SSPNICCompn

        #region SSPMaxAgeFemale
        /// <summary>
        /// SSPMaxAgeFemale and SSPMaxAgeMale are separate short? columns and both start at 0.
        /// </summary>
        [AccessColumnSource("SSPMaxAgeFemale")]
        public virtual short? SSPMaxAgeFemale
        { get; set; }
        #endregion SSPMaxAgeFemale

        #region SSPMaxAgeMale
        [AccessColumnSource("SSPMaxAgeMale")]
        public virtual short? SSPMaxAgeMale
        { get; set; }
        #endregion SSPMaxAgeMale

        #region SMPMaxHigh
        [AccessColumnSource("SMPMaxHigh")]
        public virtual short? SMPMaxHigh
        { get; set; }
        #endregion SMPMaxHigh

        #region SMPMaxLow
        [AccessColumnSource("SMPMaxLow")]
        public virtual short? SMPMaxLow
        { get; set; }
        #endregion SMPMaxLow

        #region SAPMaxHigh
        [AccessColumnSource("SAPMaxHigh")]
        public virtual short? SAPMaxHigh
        { get; set; }
        #endregion SAPMaxHigh

        #region SAPMaxLow
        [AccessColumnSource("SAPMaxLow")]
        public virtual short? SAPMaxLow
        { get; set; }
        #endregion SAPMaxLow

        #region SPPMaxWeeks
        [AccessColumnSource("SPPMaxWeeks")]
        public virtual short? SPPMaxWeeks
        { get; set; }
        #endregion SPPMaxWeeks

        #region SMPLowRate
        /// <summary>
        /// double? rate setting; the constructor gives it 0, and Clone copies null through
        /// unchanged if it has been cleared.
        /// </summary>
        [AccessColumnSource("SMPLowRate")]
        public virtual double? SMPLowRate
        { get; set; }
        #endregion SMPLowRate

        #region SMPPerc
        [AccessColumnSource("SMPPerc")]
        public virtual double? SMPPerc
        { get; set; }
        #endregion SMPPerc

        #region SMPLowRatePerc
        [AccessColumnSource("SMPLowRatePerc")]
        public virtual double? SMPLowRatePerc
        { get; set; }
        #endregion SMPLowRatePerc

        #region SAPLowRate
        [AccessColumnSource("SAPLowRate")]
        public virtual double? SAPLowRate
        { get; set; }
        #endregion SAPLowRate

        #region SAPPerc
        [AccessColumnSource("SAPPerc")]
        public virtual double? SAPPerc
        { get; set; }
        #endregion SAPPerc

        #region SAPLowRatePerc
        [AccessColumnSource("SAPLowRatePerc")]
        public virtual double? SAPLowRatePerc
        { get; set; }
        #endregion SAPLowRatePerc

        #region SPPRate
        [AccessColumnSource("SPPRate")]
        public virtual double? SPPRate
        { get; set; }
        #endregion SPPRate

        #region SPPRatePerc
        [AccessColumnSource("SPPRatePerc")]
        public virtual double? SPPRatePerc
        { get; set; }
        #endregion SPPRatePerc

        #region SMPRecovdLrgEmp
        /// <summary>
        /// SMPRecovdLrgEmp and SMPRecovdSmlEmp are separate double? columns and both start at 0.
        /// </summary>
        [AccessColumnSource("SMPRecovdLrgEmp")]
        public virtual double? SMPRecovdLrgEmp
        { get; set; }
        #endregion SMPRecovdLrgEmp

        #region SMPRecovdSmlEmp
        [AccessColumnSource("SMPRecovdSmlEmp")]
        public virtual double? SMPRecovdSmlEmp
        { get; set; }
        #endregion SMPRecovdSmlEmp

        #region SMPNICStdCompnPerc
        [AccessColumnSource("SMPNICStdCompnPerc")]
        public virtual double? SMPNICStdCompnPerc
        { get; set; }
        #endregion SMPNICStdCompnPerc

        #region CarTaxYearDate
        /// <summary>
        /// Left null by the constructor, so a new entity has no date here until one is set; Clone
        /// copies it and GetHashCode includes it.
        /// </summary>
        [AccessColumnSource("CarTaxYearDate")]
        public virtual DateTime? CarTaxYearDate
        { get; set; }
        #endregion CarTaxYearDate

        #region CarPerc
        [AccessColumnSource("CarPerc")]
        public virtual double? CarPerc
        { get; set; }
        #endregion CarPerc

        #region CarAgeToDate
        /// <summary>
        /// Also a DateTime? left null on a new entity, unlike the numeric Car settings around it,
        /// which start at 0.
        /// </summary>
        [AccessColumnSource("CarAgeToDate")]
        public virtual DateTime? CarAgeToDate
        { get; set; }
        #endregion CarAgeToDate

        #region CarOldAge
        [AccessColumnSource("CarOldAge")]
        public virtual short? CarOldAge
        { get; set; }
        #endregion CarOldAge

        #region CarP32Mth
        [AccessColumnSource("CarP32Mth")]
        public virtual short? CarP32Mth
        { get; set; }
        #endregion CarP32Mth

        #region CarListPerc
        [AccessColumnSource("CarListPerc")]
        public virtual double? CarListPerc
        { get; set; }
        #endregion CarListPerc

        #region CarMaxPrice
        /// <summary>
        /// double? setting that starts at 0, like the other Car money and percentage settings.
        /// </summary>
        [AccessColumnSource("CarMaxPrice")]
        public virtual double? CarMaxPrice
        { get; set; }
        #endregion CarMaxPrice

        #region CarMaxCapital
        [AccessColumnSource("CarMaxCapital")]
        public virtual double? CarMaxCapital
        { get; set; }
        #endregion CarMaxCapital

        #region CarClassicPrice
        [AccessColumnSource("CarClassicPrice")]
        public virtual double? CarClassicPrice
        { get; set; }
        #endregion CarClassicPrice

        #region CarClassicAge
        [AccessColumnSource("CarClassicAge")]
        public virtual short? CarClassicAge
        { get; set; }
        #endregion CarClassicAge

        #region SMPNICompnSml
        [AccessColumnSource("SMPNICompnSml")]
        public virtual double? SMPNICompnSml
        { get; set; }
        #endregion SMPNICompnSml

        #region CarsNoCC
        [AccessColumnSource("CarsNoCC")]
        public virtual double? CarsNoCC
        { get; set; }
        #endregion CarsNoCC

        #region CarMinAccessory
        [AccessColumnSource("CarMinAccessory")]
        public virtual double? CarMinAccessory
        { get; set; }
        #endregion CarMinAccessory

        #region FuelRedElec
        /// <summary>
        /// The five FuelRed settings are independent double? columns, each starting at 0.
        /// </summary>
        [AccessColumnSource("FuelRedElec")]
        public virtual double? FuelRedElec
        { get; set; }
        #endregion FuelRedElec

        #region FuelRedHybrid
        [AccessColumnSource("FuelRedHybrid")]
        public virtual double? FuelRedHybrid
        { get; set; }
        #endregion FuelRedHybrid

        #region FuelRedE85
        [AccessColumnSource("FuelRedE85")]
        public virtual double? FuelRedE85
        { get; set; }
        #endregion FuelRedE85

        #region FuelRedBiFuel
        [AccessColumnSource("FuelRedBiFuel")]
        public virtual double? FuelRedBiFuel
        { get; set; }
        #endregion FuelRedBiFuel

        #region FuelRedConv
        [AccessColumnSource("FuelRedConv")]
        public virtual double? FuelRedConv
        { get; set; }
        #endregion FuelRedConv

        #region SLRThreshold
        /// <summary>
        /// SLRThreshold and SLRRate are separate double? columns, both 0 on a new entity.
        /// </summary>
        [AccessColumnSource("SLRThreshold")]
        public virtual double? SLRThreshold
        { get; set; }
        #endregion SLRThreshold

        #region SLRRate
        [AccessColumnSource("SLRRate")]
        public virtual double? SLRRate
        { get; set; }
        #endregion SLRRate

        #region SMPMaxHighPrvYr
        /// <summary>
        /// Stored in its own column, independent of SMPMaxHigh; the constructor starts both at 0.
        /// </summary>
        [AccessColumnSource("SMPMaxHighPrvYr")]
        public virtual short? SMPMaxHighPrvYr
        { get; set; }
        #endregion SMPMaxHighPrvYr

        #region SMPMaxLowPrvYr
        [AccessColumnSource("SMPMaxLowPrvYr")]
        public virtual short? SMPMaxLowPrvYr
        { get; set; }
        #endregion SMPMaxLowPrvYr

        #region SMPLowRatePrvYr
        [AccessColumnSource("SMPLowRatePrvYr")]
        public virtual double? SMPLowRatePrvYr
        { get; set; }
        #endregion SMPLowRatePrvYr

        #region SMPPercPrvYr
        [AccessColumnSource("SMPPercPrvYr")]
        public virtual double? SMPPercPrvYr
        { get; set; }
        #endregion SMPPercPrvYr

        #region SMPLowRatePercPrvYr
        [AccessColumnSource("SMPLowRatePercPrvYr")]
        public virtual double? SMPLowRatePercPrvYr
        { get; set; }
        #endregion SMPLowRatePercPrvYr

        #region CarFuelRate
        /// <summary>
        /// Sits between the SMP and SAP PrvYr settings in every list in this class and starts at 0.
        /// </summary>
        [AccessColumnSource("CarFuelRate")]
        public virtual double? CarFuelRate
        { get; set; }
        #endregion CarFuelRate

        #region SAPMaxHighPrvYr
        [AccessColumnSource("SAPMaxHighPrvYr")]
        public virtual short? SAPMaxHighPrvYr
        { get; set; }
        #endregion SAPMaxHighPrvYr

        #region SAPMaxLowPrvYr
        [AccessColumnSource("SAPMaxLowPrvYr")]
        public virtual short? SAPMaxLowPrvYr
        { get; set; }
        #endregion SAPMaxLowPrvYr

        #region SAPLowRatePrvYr
        [AccessColumnSource("SAPLowRatePrvYr")]
        public virtual double? SAPLowRatePrvYr
        { get; set; }
        #endregion SAPLowRatePrvYr

        #region SAPPercPrvYr
        [AccessColumnSource("SAPPercPrvYr")]
        public virtual double? SAPPercPrvYr
        { get; set; }
        #endregion SAPPercPrvYr

        #region SAPLowRatePercPrvYr
        [AccessColumnSource("SAPLowRatePercPrvYr")]
        public virtual double? SAPLowRatePercPrvYr
        { get; set; }
        #endregion SAPLowRatePercPrvYr

        #region SPPMaxWeeksPrvYr
        [AccessColumnSource("SPPMaxWeeksPrvYr")]
        public virtual short? SPPMaxWeeksPrvYr
        { get; set; }
        #endregion SPPMaxWeeksPrvYr

        #region SPPRatePrvYr
        [AccessColumnSource("SPPRatePrvYr")]
        public virtual double? SPPRatePrvYr
        { get; set; }
        #endregion SPPRatePrvYr

        #region SPPRatePercPrvYr
        [AccessColumnSource("SPPRatePercPrvYr")]
        public virtual double? SPPRatePercPrvYr
        { get; set; }
        #endregion SPPRatePercPrvYr

        #region ApplySSPAgeRestrictions
        /// <summary>
        /// A plain bool, not nullable, so it always holds true or false; the constructor makes it
        /// true.
        /// </summary>
        [AccessColumnSource("ApplySSPAgeRestrictions")]
        public virtual bool ApplySSPAgeRestrictions
        { get; set; }
        #endregion ApplySSPAgeRestrictions

        #region MaxKITDays
        [AccessColumnSource("MaxKITDays")]
        public virtual short? MaxKITDays
        { get; set; }
        #endregion MaxKITDays

        #region LegalMinHolWks
        /// <summary>
        /// double? setting that starts at 0 and can hold fractional values.
        /// </summary>
        [AccessColumnSource("LegalMinHolWks")]
        public virtual double? LegalMinHolWks
        { get; set; }
        #endregion LegalMinHolWks

        #region AeMinimumAge
        /// <summary>
        /// AeMinimumAge, AeLowerAge and AeUpperAge are short? columns that start at 0.
        /// </summary>
        [AccessColumnSource("AeMinimumAge")]
        public virtual short? AeMinimumAge
        { get; set; }
        #endregion AeMinimumAge

        #region AeLowerAge
        [AccessColumnSource("AeLowerAge")]
        public virtual short? AeLowerAge
        { get; set; }
        #endregion AeLowerAge

        #region AeUpperAge
        [AccessColumnSource("AeUpperAge")]
        public virtual short? AeUpperAge
        { get; set; }
        #endregion AeUpperAge

        #region AeMinimumErContribution
        /// <summary>
        /// The three AeMinimum contribution settings are left null by the constructor, unlike the
        /// three Ae age settings above, which start at 0.
        /// </summary>
        [AccessColumnSource("AeMinimumErContribution")]
        public virtual double? AeMinimumErContribution
        { get; set; }
        #endregion AeMinimumErContribution

        #region AeMinimumEeContribution
        [AccessColumnSource("AeMinimumEeContribution")]
        public virtual double? AeMinimumEeContribution
        { get; set; }
        #endregion AeMinimumEeContribution

        #region AeMinimumTotalContribution
        [AccessColumnSource("AeMinimumTotalContribution")]
        public virtual double? AeMinimumTotalContribution
        { get; set; }
        #endregion AeMinimumTotalContribution

        #region EmploymentAllowanceLimit
        /// <summary>
        /// double? setting that starts at 0 and is copied and hashed like the others.
        /// </summary>
        [AccessColumnSource("EmploymentAllowanceLimit")]
        public virtual double? EmploymentAllowanceLimit
        { get; set; }
        #endregion EmploymentAllowanceLimit

        #region GARRADEXPensionPayFactor
        /// <summary>
        /// GARRADEXPensionPayFactor and GARRADEXDefaultWTEHours are double? columns, both 0 on a
        /// new entity.
        /// </summary>
        [AccessColumnSource("GARRADEXPensionPayFactor")]
        public virtual double? GARRADEXPensionPayFactor
        { get; set; }
        #endregion GARRADEXPensionPayFactor

        #region GARRADEXDefaultWTEHours
        [AccessColumnSource("GARRADEXDefaultWTEHours")]
        public virtual double? GARRADEXDefaultWTEHours
        { get; set; }
        #endregion GARRADEXDefaultWTEHours

        #region ApprenticeLevyDeferred
        /// <summary>
        /// Non-nullable bool; false on a new entity and included in both Clone and GetHashCode.
        /// </summary>
        [AccessColumnSource("ApprenticeLevyDeferred")]
        public virtual bool ApprenticeLevyDeferred
        { get; set; }
        #endregion ApprenticeLevyDeferred

        #region ApprenticeLevyDeferredDate
        /// <summary>
        /// Null on a new entity even though the ApprenticeLevy numbers around it start at 0.
        /// </summary>
        [AccessColumnSource("ApprenticeLevyDeferredDate")]
        public virtual DateTime? ApprenticeLevyDeferredDate
        { get; set; }
        #endregion ApprenticeLevyDeferredDate

        #region ApprenticeLevyRate
        /// <summary>
        /// ApprenticeLevyRate, ApprenticeLevyAllowance and ApprenticeLevyThreshold are double?
        /// columns, each starting at 0.
        /// </summary>
        [AccessColumnSource("ApprenticeLevyRate")]
        public virtual double? ApprenticeLevyRate
        { get; set; }
        #endregion ApprenticeLevyRate

        #region ApprenticeLevyAllowance
        [AccessColumnSource("ApprenticeLevyAllowance")]
        public virtual double? ApprenticeLevyAllowance
        { get; set; }
        #endregion ApprenticeLevyAllowance

        #region ApprenticeLevyThreshold
        [AccessColumnSource("ApprenticeLevyThreshold")]
        public virtual double? ApprenticeLevyThreshold
        { get; set; }
        #endregion ApprenticeLevyThreshold

        #region ShPPMaxWeeks
        /// <summary>
        /// ShPPMaxWeeks and the other ShPP settings are not set by the constructor, so they start
        /// null while the SPP settings start at 0.
        /// </summary>
        [AccessColumnSource("ShPPMaxWeeks")]
        public virtual short? ShPPMaxWeeks
        { get; set; }
        #endregion ShPPMaxWeeks

        #region ShPPMaxWeeksPrvYr
        [AccessColumnSource("ShPPMaxWeeksPrvYr")]
        public virtual short? ShPPMaxWeeksPrvYr
        { get; set; }
        #endregion ShPPMaxWeeksPrvYr

        #region ShPPRate
        [AccessColumnSource("ShPPRate")]
        public virtual double? ShPPRate
        { get; set; }
        #endregion ShPPRate

        #region ShPPRatePerc
        [AccessColumnSource("ShPPRatePerc")]
        public virtual double? ShPPRatePerc
        { get; set; }
        #endregion ShPPRatePerc

        #region ShPPRatePrvYr
        [AccessColumnSource("ShPPRatePrvYr")]
        public virtual double? ShPPRatePrvYr
        { get; set; }
        #endregion ShPPRatePrvYr

        #region ShPPRatePercPrvYr
        [AccessColumnSource("ShPPRatePercPrvYr")]
        public virtual double? ShPPRatePercPrvYr
        { get; set; }
        #endregion ShPPRatePercPrvYr

        #region MaxSPLITDays
        /// <summary>
        /// Null on a new entity, unlike MaxKITDays, which starts at 0.
        /// </summary>
        [AccessColumnSource("MaxSPLITDays")]
        public virtual short? MaxSPLITDays
        { get; set; }
        #endregion MaxSPLITDays	

        #region SMPLowRateNextYear
        /// <summary>
        /// SMPLowRateNextYear, SAPLowRateNextYear and SPPRateNextYear start at 0, while
        /// ShPPRateNextYear below starts null.
        /// </summary>
        [AccessColumnSource("SMPLowRateNextYear")]
        public virtual double? SMPLowRateNextYear
        { get; set; }
        #endregion SMPLowRateNextYear

        #region SAPLowRateNextYear
        [AccessColumnSource("SAPLowRateNextYear")]
        public virtual double? SAPLowRateNextYear
        { get; set; }
        #endregion SAPLowRateNextYear

        #region SPPRateNextYear
        [AccessColumnSource("SPPRateNextYear")]
        public virtual double? SPPRateNextYear
        { get; set; }
        #endregion SPPRateNextYear

        #region ShPPRateNextYear
        /// <summary>
        /// Null on a new entity; Clone copies it and GetHashCode includes it like the other
        /// NextYear rates.
        /// </summary>
        [AccessColumnSource("ShPPRateNextYear")]
        public virtual double? ShPPRateNextYear
        { get; set; }
        #endregion ShPPRateNextYear

        #region SPBPMaxWeeks
        /// <summary>
        /// The SPBP settings start at 0, apart from SPBPRateNextYear.
        /// </summary>
        [AccessColumnSource("SPBPMaxWeeks")]
        public virtual short? SPBPMaxWeeks
        { get; set; }
        #endregion SPBPMaxWeeks

        #region SPBPMaxWeeksPrvYr
        [AccessColumnSource("SPBPMaxWeeksPrvYr")]
        public virtual short? SPBPMaxWeeksPrvYr
        { get; set; }
        #endregion SPBPMaxWeeksPrvYr

        #region SPBPRate
        /// <summary>
        /// double? rate column that starts at 0 and is copied and hashed with the other SPBP
        /// settings.
        /// </summary>
        [AccessColumnSource("SPBPRate")]
        public virtual double? SPBPRate
        { get; set; }
        #endregion SPBPRate

        #region SPBPRatePerc
        [AccessColumnSource("SPBPRatePerc")]
        public virtual double? SPBPRatePerc
        { get; set; }
        #endregion SPBPRatePerc

        #region SPBPRatePrvYr
        /// <summary>
        /// Kept apart from SPBPRate in its own column; both start at 0.
        /// </summary>
        [AccessColumnSource("SPBPRatePrvYr")]
        public virtual double? SPBPRatePrvYr
        { get; set; }
        #endregion SPBPRatePrvYr

        #region SPBPRatePercPrvYr
        [AccessColumnSource("SPBPRatePercPrvYr")]
        public virtual double? SPBPRatePercPrvYr
        { get; set; }
        #endregion SPBPRatePercPrvYr

        #region SPBPRateNextYear
        /// <summary>
        /// The one SPBP setting the constructor leaves null; Clone and GetHashCode still include it
        /// as the last entry in each list.
        /// </summary>
        [AccessColumnSource("SPBPRateNextYear")]
        public virtual double? SPBPRateNextYear
        { get; set; }
        #endregion SPBPRateNextYear
    }
}
