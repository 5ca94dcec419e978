/*
 * Maps one row of the view_employeestatutory source onto a mutable entity, with one property per
 * column named by its AccessColumnSource attribute, a ViewEmployeeStatutoryIdentifier as its UID
 * and a CompanyIdentifier as its parent. The constructor gives the numeric columns zero starting
 * values, and the UID and Parent properties expose the two identifier fields. Validate checks the
 * UID first and then hands the entity to EntityValidator. Clone and GetHashCode walk the same list
 * of column properties and leave both identifiers out, so a new column must be added to both. The
 * empty metadata class is linked to the entity through MetadataType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Holds no members; the MetadataType attribute on the entity points here, so this is the class
    /// where data annotations for the entity's properties would be declared.
    /// </summary>
    public class ViewEmployeeStatutoryEntityMetadata
    {

    }

    /// <summary>
    /// The table name here and the column name on each property are the only mapping details on the
    /// type; every column name below matches its property name.
    /// </summary>
    [AccessTableSource("view_employeestatutory")]
    [MetadataType(typeof(ViewEmployeeStatutoryEntityMetadata))]
    public class ViewEmployeeStatutoryEntity : IDomainEntity
    {
        #region Constructor

        /// <summary>
        /// Gives the numeric columns zero and the bool false; the int? flag columns and every
        /// DateTime? column are not listed, so they stay null until set, and a new instance mixes
        /// zeros with nulls.
        /// </summary>
        public ViewEmployeeStatutoryEntity()
        {



            this.PaymentType = 0;
            this.WeeksWorked = 0;
            this.WeeksTradeDispute = 0;
            this.AverageWeeklyPay = 0.0;
            this.StandardPayRate = 0.0;
            this.HigherPayRate = 0.0;
            this.StandardPayWeeks = 0;
            this.HigherPayWeeks = 0;
            this.StandardPayRatePrvYr = 0.0;
            this.HigherPayRatePrvYr = 0.0;
            this.StandardPayWeeksPrvYr = 0;
            this.HigherPayWeeksPrvYr = 0;
            this.TotalPaidTD = 0.0;
            this.WeeksPaidTD = 0.0;
            this.TotalRecoveredTD = 0.0;
            this.TotalCompensationTD = 0.0;
            this.TotalToPay = 0.0;
            this.WeeksToPay = 0.0;
            this.TotalToRecover = 0.0;
            this.TotalCompensation = 0.0;
            this.KITDays = 0;
            this.WeeksWorkedThisPeriod = 0;
            this.KITDaysThisPeriod = 0;
            this.ShPPDeclaration = false;
            this.SPLiTDays = 0;
            this.SPLiTDaysThisPeriod = 0;
            this.ShPPWeeksAvailable = 0;
            this.ShPPWeeksToTake = 0;
            this.ShPPWeeksRecorded = 0;
        }

        #endregion

        #region IEntity Implementation

        /// <summary>
        /// Created with the entity, so a new instance already has a non-null UID and passes the
        /// first Validate check; its Reference starts at the int default of 0.
        /// </summary>
        private ViewEmployeeStatutoryIdentifier uid = new ViewEmployeeStatutoryIdentifier();

        /// <summary>
        /// Typed as the general IIdentifier interface but backed by the concrete identifier field,
        /// which is why the setter casts.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // The cast throws InvalidCastException for any other IIdentifier type, while null
                // passes the cast and leaves uid null, which Validate then reports.
                this.uid = (ViewEmployeeStatutoryIdentifier)value;
            }
        }

        /// <summary>
        /// Created with the entity, so Parent reads a non-null CompanyIdentifier on a new instance.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewEmployeeStatutoryIdentifier();
                }







            }
        }

        /// <summary>
        /// Fixed at true for every instance, in line with ParentIdentityType naming
        /// CompanyIdentifier as the parent's type.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Must name the same type as the uid field, because the UID setter casts incoming values
        /// to that type.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(ViewEmployeeStatutoryIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Lazy iterator: no check runs until the caller enumerates the results, and each new
        /// enumeration runs the checks again.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                // Reports the missing UID without stopping, so the EntityValidator checks below
                // still run and the caller may get this result followed by others.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Results from EntityValidator are passed on one at a time, in the order it yields
            // them.
            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        #endregion




        /// <summary>
        /// Non-nullable, unlike most columns, so it always holds a value; the constructor starts it
        /// at 0.
        /// </summary>
        [AccessColumnSource("PaymentType")]
        public virtual short PaymentType
        {
            get; set;
        }

        /// <summary>
        /// The flag columns are int? rather than bool and the constructor does not set them, so a
        /// new entity reads null here rather than 0; the same holds for every DateTime? column.
        /// </summary>
        [AccessColumnSource("ManualPaymentFlag")]
        public virtual int? ManualPaymentFlag
        {
            get; set;
        }

        [AccessColumnSource("MatchingDate")]
        public virtual DateTime? MatchingDate
        {
            get; set;
        }

        [AccessColumnSource("BabyDueDate")]
        public virtual DateTime? BabyDueDate
        {
            get; set;
        }

        [AccessColumnSource("BabyDeliveredDate")]
        public virtual DateTime? BabyDeliveredDate
        {
            get; set;
        }

        [AccessColumnSource("EndedWorkDate")]
        public virtual DateTime? EndedWorkDate
        {
            get; set;
        }

        [AccessColumnSource("ReturnedWorkDate")]
        public virtual DateTime? ReturnedWorkDate
        {
            get; set;
        }

        /// <summary>
        /// Week-count columns are short?, so they hold values from -32768 to 32767; the constructor
        /// starts WeeksWorked and WeeksTradeDispute at 0.
        /// </summary>
        [AccessColumnSource("WeeksWorked")]
        public virtual short? WeeksWorked
        {
            get; set;
        }

        [AccessColumnSource("WeeksTradeDispute")]
        public virtual short? WeeksTradeDispute
        {
            get; set;
        }

        /// <summary>
        /// Pay, rate and total columns are double? and start at 0.0 from the constructor.
        /// </summary>
        [AccessColumnSource("AverageWeeklyPay")]
        public virtual double? AverageWeeklyPay
        {
            get; set;
        }

        [AccessColumnSource("EvidenceReceivedFlag")]
        public virtual int? EvidenceReceivedFlag
        {
            get; set;
        }

        [AccessColumnSource("PrematureBirthFlag")]
        public virtual int? PrematureBirthFlag
        {
            get; set;
        }

        [AccessColumnSource("StartedBySicknessFlag")]
        public virtual int? StartedBySicknessFlag
        {
            get; set;
        }

        [AccessColumnSource("RecalcEntitlementFlag")]
        public virtual int? RecalcEntitlementFlag
        {
            get; set;
        }

        [AccessColumnSource("StandardPayRate")]
        public virtual double? StandardPayRate
        {
            get; set;
        }

        [AccessColumnSource("HigherPayRate")]
        public virtual double? HigherPayRate
        {
            get; set;
        }

        [AccessColumnSource("StandardPayWeeks")]
        public virtual short? StandardPayWeeks
        {
            get; set;
        }

        [AccessColumnSource("HigherPayWeeks")]
        public virtual short? HigherPayWeeks
        {
            get; set;
        }

        [AccessColumnSource("StandardPayRatePrvYr")]
        public virtual double? StandardPayRatePrvYr
        {
            get; set;
        }

        [AccessColumnSource("HigherPayRatePrvYr")]
        public virtual double? HigherPayRatePrvYr
        {
            get; set;
        }

        [AccessColumnSource("StandardPayWeeksPrvYr")]
        public virtual short? StandardPayWeeksPrvYr
        {
            get; set;
        }

        [AccessColumnSource("HigherPayWeeksPrvYr")]
        public virtual short? HigherPayWeeksPrvYr
        {
            get; set;
        }

        [AccessColumnSource("PaymentStartDate")]
        public virtual DateTime? PaymentStartDate
        {
            get; set;
        }

        [AccessColumnSource("QualifyingWeek")]
        public virtual DateTime? QualifyingWeek
        {
            get; set;
        }

        [AccessColumnSource("TotalPaidTD")]
        public virtual double? TotalPaidTD
        {
            get; set;
        }

        /// <summary>
        /// WeeksPaidTD and WeeksToPay are double? while the other week counts are short?, so these
        /// two can hold fractional weeks.
        /// </summary>
        [AccessColumnSource("WeeksPaidTD")]
        public virtual double? WeeksPaidTD
        {
            get; set;
        }

        [AccessColumnSource("TotalRecoveredTD")]
        public virtual double? TotalRecoveredTD
        {
            get; set;
        }

        [AccessColumnSource("TotalCompensationTD")]
        public virtual double? TotalCompensationTD
        {
            get; set;
        }

        [AccessColumnSource("TotalToPay")]
        public virtual double? TotalToPay
        {
            get; set;
        }

        [AccessColumnSource("WeeksToPay")]
        public virtual double? WeeksToPay
        {
            get; set;
        }

        [AccessColumnSource("TotalToRecover")]
        public virtual double? TotalToRecover
        {
            get; set;
        }

        [AccessColumnSource("TotalCompensation")]
        public virtual double? TotalCompensation
        {
            get; set;
        }

        [AccessColumnSource("KITDays")]
        public virtual short? KITDays
        {
            get; set;
        }

        [AccessColumnSource("WeeksWorkedThisPeriod")]
        public virtual short? WeeksWorkedThisPeriod
        {
            get; set;
        }

        [AccessColumnSource("KITDaysThisPeriod")]
        public virtual short? KITDaysThisPeriod
        {
            get; set;
        }

        /// <summary>
        /// The only bool column; it is non-nullable, so it reads false when nothing has set it.
        /// </summary>
        [AccessColumnSource("ShPPDeclaration")]
        public virtual bool ShPPDeclaration
        {
            get; set;
        }

        [AccessColumnSource("SPLiTDays")]
        public virtual short? SPLiTDays
        {
            get; set;
        }

        [AccessColumnSource("SPLiTDaysThisPeriod")]
        public virtual short? SPLiTDaysThisPeriod
        {
            get; set;
        }

        [AccessColumnSource("ShPPWeeksAvailable")]
        public virtual short? ShPPWeeksAvailable
        {
            get; set;
        }

        [AccessColumnSource("ShPPWeeksToTake")]
        public virtual short? ShPPWeeksToTake
        {
            get; set;
        }

        [AccessColumnSource("ShPPWeeksRecorded")]
        public virtual short? ShPPWeeksRecorded
        {
            get; set;
        }



        /// <summary>
        /// Returns a new entity with every column property copied, while UID and Parent are not
        /// copied: the clone gets fresh identifier objects from the field initializers, with
        /// Reference 0, and callers must set its UID themselves.
        /// </summary>
        public virtual object Clone()
        {
            // The object initializer runs after the constructor, so the constructor's zero
            // defaults are overwritten by the source values, nulls included.
            return new ViewEmployeeStatutoryEntity
            {
                PaymentType = this.PaymentType,
                ManualPaymentFlag = this.ManualPaymentFlag,
                MatchingDate = this.MatchingDate,
                BabyDueDate = this.BabyDueDate,
                BabyDeliveredDate = this.BabyDeliveredDate,
                EndedWorkDate = this.EndedWorkDate,
                ReturnedWorkDate = this.ReturnedWorkDate,
                WeeksWorked = this.WeeksWorked,
                WeeksTradeDispute = this.WeeksTradeDispute,
                AverageWeeklyPay = this.AverageWeeklyPay,
                EvidenceReceivedFlag = this.EvidenceReceivedFlag,
                PrematureBirthFlag = this.PrematureBirthFlag,
                StartedBySicknessFlag = this.StartedBySicknessFlag,
                RecalcEntitlementFlag = this.RecalcEntitlementFlag,
                StandardPayRate = this.StandardPayRate,
                HigherPayRate = this.HigherPayRate,
                StandardPayWeeks = this.StandardPayWeeks,
                HigherPayWeeks = this.HigherPayWeeks,
                StandardPayRatePrvYr = this.StandardPayRatePrvYr,
                HigherPayRatePrvYr = this.HigherPayRatePrvYr,
                StandardPayWeeksPrvYr = this.StandardPayWeeksPrvYr,
                HigherPayWeeksPrvYr = this.HigherPayWeeksPrvYr,
                PaymentStartDate = this.PaymentStartDate,
                QualifyingWeek = this.QualifyingWeek,
                TotalPaidTD = this.TotalPaidTD,
                WeeksPaidTD = this.WeeksPaidTD,
                TotalRecoveredTD = this.TotalRecoveredTD,
                TotalCompensationTD = this.TotalCompensationTD,
                TotalToPay = this.TotalToPay,
                WeeksToPay = this.WeeksToPay,
                TotalToRecover = this.TotalToRecover,
                TotalCompensation = this.TotalCompensation,
                KITDays = this.KITDays,
                WeeksWorkedThisPeriod = this.WeeksWorkedThisPeriod,
                KITDaysThisPeriod = this.KITDaysThisPeriod,
                ShPPDeclaration = this.ShPPDeclaration,
                SPLiTDays = this.SPLiTDays,
                SPLiTDaysThisPeriod = this.SPLiTDaysThisPeriod,
                ShPPWeeksAvailable = this.ShPPWeeksAvailable,
                ShPPWeeksToTake = this.ShPPWeeksToTake,
                ShPPWeeksRecorded = this.ShPPWeeksRecorded
            };
        }

        /// <summary>
        /// Combines the same 41 column properties that Clone copies, and UID and Parent play no
        /// part in the result; because every property is settable, changing one after the entity is
        /// stored in a hash-based collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed value; each Entity.Hash call below updates it in place through the ref
            // parameter.
            int hash = 37;
            Entity.Hash(ref hash, this.PaymentType);
            Entity.Hash(ref hash, this.ManualPaymentFlag);
            Entity.Hash(ref hash, this.MatchingDate);
            Entity.Hash(ref hash, this.BabyDueDate);
            Entity.Hash(ref hash, this.BabyDeliveredDate);
            Entity.Hash(ref hash, this.EndedWorkDate);
            Entity.Hash(ref hash, this.ReturnedWorkDate);
            Entity.Hash(ref hash, this.WeeksWorked);
            Entity.Hash(ref hash, this.WeeksTradeDispute);
            Entity.Hash(ref hash, this.AverageWeeklyPay);
            Entity.Hash(ref hash, this.EvidenceReceivedFlag);
            Entity.Hash(ref hash, this.PrematureBirthFlag);
            Entity.Hash(ref hash, this.StartedBySicknessFlag);
            Entity.Hash(ref hash, this.RecalcEntitlementFlag);
            Entity.Hash(ref hash, this.StandardPayRate);
            Entity.Hash(ref hash, this.HigherPayRate);
            Entity.Hash(ref hash, this.StandardPayWeeks);
            Entity.Hash(ref hash, this.HigherPayWeeks);
            Entity.Hash(ref hash, this.StandardPayRatePrvYr);
            Entity.Hash(ref hash, this.HigherPayRatePrvYr);
            Entity.Hash(ref hash, this.StandardPayWeeksPrvYr);
            Entity.Hash(ref hash, this.HigherPayWeeksPrvYr);
            Entity.Hash(ref hash, this.PaymentStartDate);
            Entity.Hash(ref hash, this.QualifyingWeek);
            Entity.Hash(ref hash, this.TotalPaidTD);
            Entity.Hash(ref hash, this.WeeksPaidTD);
            Entity.Hash(ref hash, this.TotalRecoveredTD);
            Entity.Hash(ref hash, this.TotalCompensationTD);
            Entity.Hash(ref hash, this.TotalToPay);
            Entity.Hash(ref hash, this.WeeksToPay);
            Entity.Hash(ref hash, this.TotalToRecover);
            Entity.Hash(ref hash, this.TotalCompensation);
            Entity.Hash(ref hash, this.KITDays);
            Entity.Hash(ref hash, this.WeeksWorkedThisPeriod);
            Entity.Hash(ref hash, this.KITDaysThisPeriod);
            Entity.Hash(ref hash, this.ShPPDeclaration);
            Entity.Hash(ref hash, this.SPLiTDays);
            Entity.Hash(ref hash, this.SPLiTDaysThisPeriod);
            Entity.Hash(ref hash, this.ShPPWeeksAvailable);
            Entity.Hash(ref hash, this.ShPPWeeksToTake);
            Entity.Hash(ref hash, this.ShPPWeeksRecorded);
            return hash;
        }
    }
}
