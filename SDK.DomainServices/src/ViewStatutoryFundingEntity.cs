/*
 * Holds one row of the view_statutoryfunding source as a data object: a tax-year end date, a flag
 * and 108 nullable Double values in nine named groups, each with twelve slots numbered M1 to M12.
 * The class attribute and the AccessColumnSource attribute on each property give the table and
 * column names, and MetadataType links the class to a separate metadata class. The constructor
 * sets all 108 Double values to zero, Clone copies every data value into a fresh instance, and
 * GetHashCode passes the same values, in declaration order, through Entity.Hash. UID and Parent
 * take no part in Clone or GetHashCode, and Validate reports a null UID before handing the entity
 * to EntityValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


namespace SDK.DomainServices
{
    /// <summary>
    /// This is a Domain Entity containing all the Attributes for ViewStatutoryFunding.
    /// </summary>
    [AccessTableSource("view_statutoryfunding")]
    [MetadataType(typeof(ViewStatutoryFundingEntityMetadata))]
    public class ViewStatutoryFundingEntity : IDomainEntity
    {
        #region Identifiers

        /// <summary>
        /// Backing field for UID, created with the instance so a new entity already has an
        /// identifier; it becomes null only if a caller assigns null through UID.
        /// </summary>
        private ViewStatutoryFundingIdentifier uid = new ViewStatutoryFundingIdentifier();
        /// <summary>
        /// Backing field for Parent, created with the instance; no member here assigns it again, so
        /// Parent returns this same object for the life of the entity.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Exposed through the IIdentifier interface while stored as the concrete
        /// ViewStatutoryFundingIdentifier, the type IdentityType reports.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast lets null through, which Validate then reports, but any IIdentifier of
            // another concrete type throws InvalidCastException here, so a caller must pass a
            // ViewStatutoryFundingIdentifier.
            set { uid = (ViewStatutoryFundingIdentifier)value; }
        }

        /// <summary>
        /// Returns the CompanyIdentifier held in the parent field, whose type ParentIdentityType
        /// reports.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            set {
                if (uid == null)
                {
                    uid = new ViewStatutoryFundingIdentifier();
                    }
            }
        }

        #endregion

        #region Parent Rules

        /// <summary>
        /// Fixed at true for every instance, in line with Parent, whose getter returns the parent
        /// field, which is set at construction and never cleared.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Reports the concrete type the UID setter casts to, so an identifier built from this type
        /// is one the setter accepts without throwing.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(ViewStatutoryFundingIdentifier); }
        }

        /// <summary>
        /// Reports CompanyIdentifier, the concrete type of the parent field behind Parent.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion

        #region Validation

        /// <summary>
        /// An iterator, so nothing here runs until the result is enumerated; it yields the UID
        /// check first and then whatever EntityValidator produces for this entity and the given
        /// context, in that order.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Because uid starts as a new object, this branch is reached only after a caller has
            // assigned null to UID.
            if (UID == null)
            {
                // The result names the UID member and carries the current UID, which is null here,
                // together with Parent. Example: after entity.UID = null, enumerating Validate
                // yields this result first, then the validator's own results.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Results are passed on one at a time in the validator's order, so a caller that stops
            // enumerating early also stops pulling results from the validator.
            foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }
        }

        #endregion

        #region Constructor to Initialize Attributes

        /// <summary>
        /// Zeroes the 108 slot values so a new entity holds 0 rather than null in each;
        /// EndOfTaxYear keeps default(DateTime), which is DateTime.MinValue, and SmallEmployerFlag
        /// stays null. Every assignment goes through a virtual setter, so an override in a derived
        /// class runs here before that class's own constructor body.
        /// </summary>
        public ViewStatutoryFundingEntity()
        {
            // TaxFunding group, slots M1 to M12; each group below follows the same twelve-line
            // pattern, and a slot added to the class needs a line here as well as in Clone and
            // GetHashCode to keep the three in step.
            TaxFundingM1 = 0;
            TaxFundingM2 = 0;
            TaxFundingM3 = 0;
            TaxFundingM4 = 0;
            TaxFundingM5 = 0;
            TaxFundingM6 = 0;
            TaxFundingM7 = 0;
            TaxFundingM8 = 0;
            TaxFundingM9 = 0;
            TaxFundingM10 = 0;
            TaxFundingM11 = 0;
            TaxFundingM12 = 0;
            // SSPRecovered group, twelve zeros, same pattern as above.
            SSPRecoveredM1 = 0;
            SSPRecoveredM2 = 0;
            SSPRecoveredM3 = 0;
            SSPRecoveredM4 = 0;
            SSPRecoveredM5 = 0;
            SSPRecoveredM6 = 0;
            SSPRecoveredM7 = 0;
            SSPRecoveredM8 = 0;
            SSPRecoveredM9 = 0;
            SSPRecoveredM10 = 0;
            SSPRecoveredM11 = 0;
            SSPRecoveredM12 = 0;
            // SSPSMPFundingReceived group, kept apart from SSPRecovered although both names share
            // a prefix.
            SSPSMPFundingReceivedM1 = 0;
            SSPSMPFundingReceivedM2 = 0;
            SSPSMPFundingReceivedM3 = 0;
            SSPSMPFundingReceivedM4 = 0;
            SSPSMPFundingReceivedM5 = 0;
            SSPSMPFundingReceivedM6 = 0;
            SSPSMPFundingReceivedM7 = 0;
            SSPSMPFundingReceivedM8 = 0;
            SSPSMPFundingReceivedM9 = 0;
            SSPSMPFundingReceivedM10 = 0;
            SSPSMPFundingReceivedM11 = 0;
            SSPSMPFundingReceivedM12 = 0;
            // TaxFundingReceived group, distinct from the TaxFunding group set at the top of the
            // constructor.
            TaxFundingReceivedM1 = 0;
            TaxFundingReceivedM2 = 0;
            TaxFundingReceivedM3 = 0;
            TaxFundingReceivedM4 = 0;
            TaxFundingReceivedM5 = 0;
            TaxFundingReceivedM6 = 0;
            TaxFundingReceivedM7 = 0;
            TaxFundingReceivedM8 = 0;
            TaxFundingReceivedM9 = 0;
            TaxFundingReceivedM10 = 0;
            TaxFundingReceivedM11 = 0;
            TaxFundingReceivedM12 = 0;
            // TaxNICPaid group, twelve zeros.
            TaxNICPaidM1 = 0;
            TaxNICPaidM2 = 0;
            TaxNICPaidM3 = 0;
            TaxNICPaidM4 = 0;
            TaxNICPaidM5 = 0;
            TaxNICPaidM6 = 0;
            TaxNICPaidM7 = 0;
            TaxNICPaidM8 = 0;
            TaxNICPaidM9 = 0;
            TaxNICPaidM10 = 0;
            TaxNICPaidM11 = 0;
            TaxNICPaidM12 = 0;
            // EmployerNIC group, twelve zeros.
            EmployerNICM1 = 0;
            EmployerNICM2 = 0;
            EmployerNICM3 = 0;
            EmployerNICM4 = 0;
            EmployerNICM5 = 0;
            EmployerNICM6 = 0;
            EmployerNICM7 = 0;
            EmployerNICM8 = 0;
            EmployerNICM9 = 0;
            EmployerNICM10 = 0;
            EmployerNICM11 = 0;
            EmployerNICM12 = 0;
            // AmountDue group; like every other slot it starts at 0, so a sum over a fresh entity
            // gives 0 rather than null.
            AmountDueM1 = 0;
            AmountDueM2 = 0;
            AmountDueM3 = 0;
            AmountDueM4 = 0;
            AmountDueM5 = 0;
            AmountDueM6 = 0;
            AmountDueM7 = 0;
            AmountDueM8 = 0;
            AmountDueM9 = 0;
            AmountDueM10 = 0;
            AmountDueM11 = 0;
            AmountDueM12 = 0;
            // EmploymentAllowance group, twelve zeros.
            EmploymentAllowanceM1 = 0;
            EmploymentAllowanceM2 = 0;
            EmploymentAllowanceM3 = 0;
            EmploymentAllowanceM4 = 0;
            EmploymentAllowanceM5 = 0;
            EmploymentAllowanceM6 = 0;
            EmploymentAllowanceM7 = 0;
            EmploymentAllowanceM8 = 0;
            EmploymentAllowanceM9 = 0;
            EmploymentAllowanceM10 = 0;
            EmploymentAllowanceM11 = 0;
            EmploymentAllowanceM12 = 0;
            // ApprenticeshipLevy group, the ninth and last; with it 9 groups of 12 give the 108
            // zeroed values.
            ApprenticeshipLevyM1 = 0;
            ApprenticeshipLevyM2 = 0;
            ApprenticeshipLevyM3 = 0;
            ApprenticeshipLevyM4 = 0;
            ApprenticeshipLevyM5 = 0;
            ApprenticeshipLevyM6 = 0;
            ApprenticeshipLevyM7 = 0;
            ApprenticeshipLevyM8 = 0;
            ApprenticeshipLevyM9 = 0;
            ApprenticeshipLevyM10 = 0;
            ApprenticeshipLevyM11 = 0;
            ApprenticeshipLevyM12 = 0;
        }

        #endregion

        #region Attributes

        /// <summary>
        /// A non-nullable DateTime, so this property always holds a date; a new entity reads
        /// DateTime.MinValue until a value is assigned.
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }
        /// <summary>
        /// Nullable Int32, left null by the constructor and not read by any code in this class, so
        /// its meaning rests with the source column alone.
        /// </summary>
        [AccessColumnSource("SmallEmployerFlag")]
        public virtual Int32? SmallEmployerFlag { get; set; }
        /// <summary>
        /// First of nine groups of twelve Double? slots; each AccessColumnSource string here equals
        /// its property name, and every slot is nullable even though the constructor starts it at
        /// 0.
        /// </summary>
        [AccessColumnSource("TaxFundingM1")]
        public virtual Double? TaxFundingM1 { get; set; }
        [AccessColumnSource("TaxFundingM2")]
        public virtual Double? TaxFundingM2 { get; set; }
        [AccessColumnSource("TaxFundingM3")]
        public virtual Double? TaxFundingM3 { get; set; }
        [AccessColumnSource("TaxFundingM4")]
        public virtual Double? TaxFundingM4 { get; set; }
        [AccessColumnSource("TaxFundingM5")]
        public virtual Double? TaxFundingM5 { get; set; }
        [AccessColumnSource("TaxFundingM6")]
        public virtual Double? TaxFundingM6 { get; set; }
        [AccessColumnSource("TaxFundingM7")]
        public virtual Double? TaxFundingM7 { get; set; }
        [AccessColumnSource("TaxFundingM8")]
        public virtual Double? TaxFundingM8 { get; set; }
        [AccessColumnSource("TaxFundingM9")]
        public virtual Double? TaxFundingM9 { get; set; }
        [AccessColumnSource("TaxFundingM10")]
        public virtual Double? TaxFundingM10 { get; set; }
        [AccessColumnSource("TaxFundingM11")]
        public virtual Double? TaxFundingM11 { get; set; }
        [AccessColumnSource("TaxFundingM12")]
        public virtual Double? TaxFundingM12 { get; set; }
        /// <summary>
        /// SSPRecovered group, M1 to M12, same shape as TaxFunding.
        /// </summary>
        [AccessColumnSource("SSPRecoveredM1")]
        public virtual Double? SSPRecoveredM1 { get; set; }
        [AccessColumnSource("SSPRecoveredM2")]
        public virtual Double? SSPRecoveredM2 { get; set; }
        [AccessColumnSource("SSPRecoveredM3")]
        public virtual Double? SSPRecoveredM3 { get; set; }
        [AccessColumnSource("SSPRecoveredM4")]
        public virtual Double? SSPRecoveredM4 { get; set; }
        [AccessColumnSource("SSPRecoveredM5")]
        public virtual Double? SSPRecoveredM5 { get; set; }
        [AccessColumnSource("SSPRecoveredM6")]
        public virtual Double? SSPRecoveredM6 { get; set; }
        [AccessColumnSource("SSPRecoveredM7")]
        public virtual Double? SSPRecoveredM7 { get; set; }
        [AccessColumnSource("SSPRecoveredM8")]
        public virtual Double? SSPRecoveredM8 { get; set; }
        [AccessColumnSource("SSPRecoveredM9")]
        public virtual Double? SSPRecoveredM9 { get; set; }
        [AccessColumnSource("SSPRecoveredM10")]
        public virtual Double? SSPRecoveredM10 { get; set; }
        [AccessColumnSource("SSPRecoveredM11")]
        public virtual Double? SSPRecoveredM11 { get; set; }
        [AccessColumnSource("SSPRecoveredM12")]
        public virtual Double? SSPRecoveredM12 { get; set; }
        /// <summary>
        /// SSPSMPFundingReceived group, M1 to M12.
        /// </summary>
        [AccessColumnSource("SSPSMPFundingReceivedM1")]
        public virtual Double? SSPSMPFundingReceivedM1 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM2")]
        public virtual Double? SSPSMPFundingReceivedM2 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM3")]
        public virtual Double? SSPSMPFundingReceivedM3 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM4")]
        public virtual Double? SSPSMPFundingReceivedM4 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM5")]
        public virtual Double? SSPSMPFundingReceivedM5 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM6")]
        public virtual Double? SSPSMPFundingReceivedM6 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM7")]
        public virtual Double? SSPSMPFundingReceivedM7 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM8")]
        public virtual Double? SSPSMPFundingReceivedM8 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM9")]
        public virtual Double? SSPSMPFundingReceivedM9 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM10")]
        public virtual Double? SSPSMPFundingReceivedM10 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM11")]
        public virtual Double? SSPSMPFundingReceivedM11 { get; set; }
        [AccessColumnSource("SSPSMPFundingReceivedM12")]
        public virtual Double? SSPSMPFundingReceivedM12 { get; set; }
        /// <summary>
        /// TaxFundingReceived group; its column names differ from the TaxFunding group only by the
        /// Received part.
        /// </summary>
        [AccessColumnSource("TaxFundingReceivedM1")]
        public virtual Double? TaxFundingReceivedM1 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM2")]
        public virtual Double? TaxFundingReceivedM2 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM3")]
        public virtual Double? TaxFundingReceivedM3 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM4")]
        public virtual Double? TaxFundingReceivedM4 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM5")]
        public virtual Double? TaxFundingReceivedM5 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM6")]
        public virtual Double? TaxFundingReceivedM6 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM7")]
        public virtual Double? TaxFundingReceivedM7 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM8")]
        public virtual Double? TaxFundingReceivedM8 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM9")]
        public virtual Double? TaxFundingReceivedM9 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM10")]
        public virtual Double? TaxFundingReceivedM10 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM11")]
        public virtual Double? TaxFundingReceivedM11 { get; set; }
        [AccessColumnSource("TaxFundingReceivedM12")]
        public virtual Double? TaxFundingReceivedM12 { get; set; }
        /// <summary>
        /// TaxNICPaid group, M1 to M12.
        /// </summary>
        [AccessColumnSource("TaxNICPaidM1")]
        public virtual Double? TaxNICPaidM1 { get; set; }
        [AccessColumnSource("TaxNICPaidM2")]
        public virtual Double? TaxNICPaidM2 { get; set; }
        [AccessColumnSource("TaxNICPaidM3")]
        public virtual Double? TaxNICPaidM3 { get; set; }
        [AccessColumnSource("TaxNICPaidM4")]
        public virtual Double? TaxNICPaidM4 { get; set; }
        [AccessColumnSource("TaxNICPaidM5")]
        public virtual Double? TaxNICPaidM5 { get; set; }
        [AccessColumnSource("TaxNICPaidM6")]
        public virtual Double? TaxNICPaidM6 { get; set; }
        [AccessColumnSource("TaxNICPaidM7")]
        public virtual Double? TaxNICPaidM7 { get; set; }
        [AccessColumnSource("TaxNICPaidM8")]
        public virtual Double? TaxNICPaidM8 { get; set; }
        [AccessColumnSource("TaxNICPaidM9")]
        public virtual Double? TaxNICPaidM9 { get; set; }
        [AccessColumnSource("TaxNICPaidM10")]
        public virtual Double? TaxNICPaidM10 { get; set; }
        [AccessColumnSource("TaxNICPaidM11")]
        public virtual Double? TaxNICPaidM11 { get; set; }
        [AccessColumnSource("TaxNICPaidM12")]
        public virtual Double? TaxNICPaidM12 { get; set; }
        /// <summary>
        /// EmployerNIC group, M1 to M12.
        /// </summary>
        [AccessColumnSource("EmployerNICM1")]
        public virtual Double? EmployerNICM1 { get; set; }
        [AccessColumnSource("EmployerNICM2")]
        public virtual Double? EmployerNICM2 { get; set; }
        [AccessColumnSource("EmployerNICM3")]
        public virtual Double? EmployerNICM3 { get; set; }
        [AccessColumnSource("EmployerNICM4")]
        public virtual Double? EmployerNICM4 { get; set; }
        [AccessColumnSource("EmployerNICM5")]
        public virtual Double? EmployerNICM5 { get; set; }
        [AccessColumnSource("EmployerNICM6")]
        public virtual Double? EmployerNICM6 { get; set; }
        [AccessColumnSource("EmployerNICM7")]
        public virtual Double? EmployerNICM7 { get; set; }
        [AccessColumnSource("EmployerNICM8")]
        public virtual Double? EmployerNICM8 { get; set; }
        [AccessColumnSource("EmployerNICM9")]
        public virtual Double? EmployerNICM9 { get; set; }
        [AccessColumnSource("EmployerNICM10")]
        public virtual Double? EmployerNICM10 { get; set; }
        [AccessColumnSource("EmployerNICM11")]
        public virtual Double? EmployerNICM11 { get; set; }
        [AccessColumnSource("EmployerNICM12")]
        public virtual Double? EmployerNICM12 { get; set; }
        /// <summary>
        /// AmountDue group, M1 to M12; this class stores the values as given and derives none of
        /// them from the other groups.
        /// </summary>
        [AccessColumnSource("AmountDueM1")]
        public virtual Double? AmountDueM1 { get; set; }
        [AccessColumnSource("AmountDueM2")]
        public virtual Double? AmountDueM2 { get; set; }
        [AccessColumnSource("AmountDueM3")]
        public virtual Double? AmountDueM3 { get; set; }
        [AccessColumnSource("AmountDueM4")]
        public virtual Double? AmountDueM4 { get; set; }
        [AccessColumnSource("AmountDueM5")]
        public virtual Double? AmountDueM5 { get; set; }
        [AccessColumnSource("AmountDueM6")]
        public virtual Double? AmountDueM6 { get; set; }
        [AccessColumnSource("AmountDueM7")]
        public virtual Double? AmountDueM7 { get; set; }
        [AccessColumnSource("AmountDueM8")]
        public virtual Double? AmountDueM8 { get; set; }
        [AccessColumnSource("AmountDueM9")]
        public virtual Double? AmountDueM9 { get; set; }
        [AccessColumnSource("AmountDueM10")]
        public virtual Double? AmountDueM10 { get; set; }
        [AccessColumnSource("AmountDueM11")]
        public virtual Double? AmountDueM11 { get; set; }
        [AccessColumnSource("AmountDueM12")]
        public virtual Double? AmountDueM12 { get; set; }
        /// <summary>
        /// EmploymentAllowance group, M1 to M12.
        /// </summary>
        [AccessColumnSource("EmploymentAllowanceM1")]
        public virtual Double? EmploymentAllowanceM1 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM2")]
        public virtual Double? EmploymentAllowanceM2 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM3")]
        public virtual Double? EmploymentAllowanceM3 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM4")]
        public virtual Double? EmploymentAllowanceM4 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM5")]
        public virtual Double? EmploymentAllowanceM5 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM6")]
        public virtual Double? EmploymentAllowanceM6 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM7")]
        public virtual Double? EmploymentAllowanceM7 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM8")]
        public virtual Double? EmploymentAllowanceM8 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM9")]
        public virtual Double? EmploymentAllowanceM9 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM10")]
        public virtual Double? EmploymentAllowanceM10 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM11")]
        public virtual Double? EmploymentAllowanceM11 { get; set; }
        [AccessColumnSource("EmploymentAllowanceM12")]
        public virtual Double? EmploymentAllowanceM12 { get; set; }
        /// <summary>
        /// ApprenticeshipLevy group, the last twelve of the 108 slots, in the same order the
        /// constructor, Clone and GetHashCode use.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyM1")]
        public virtual Double? ApprenticeshipLevyM1 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM2")]
        public virtual Double? ApprenticeshipLevyM2 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM3")]
        public virtual Double? ApprenticeshipLevyM3 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM4")]
        public virtual Double? ApprenticeshipLevyM4 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM5")]
        public virtual Double? ApprenticeshipLevyM5 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM6")]
        public virtual Double? ApprenticeshipLevyM6 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM7")]
        public virtual Double? ApprenticeshipLevyM7 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM8")]
        public virtual Double? ApprenticeshipLevyM8 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM9")]
        public virtual Double? ApprenticeshipLevyM9 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM10")]
        public virtual Double? ApprenticeshipLevyM10 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM11")]
        public virtual Double? ApprenticeshipLevyM11 { get; set; }
        [AccessColumnSource("ApprenticeshipLevyM12")]
        public virtual Double? ApprenticeshipLevyM12 { get; set; }
        #endregion

        #region Clone

        /// <summary>
        /// Builds a new instance with an object initializer, so the constructor first writes its
        /// 108 zeros and the initializer then overwrites each with this entity's value. Every
        /// copied member is a DateTime or a nullable value type, so the copy holds its own values
        /// and later changes to either instance do not show in the other. UID and Parent are not
        /// assigned, so the clone keeps the fresh identifiers its own field initializers create.
        /// </summary>
        public virtual object Clone()
        {
            // Example: a source with TaxFundingM3 = 125.5 and AmountDueM12 = null gives a clone
            // with 125.5 and null in those slots; a property left out of this list would come back
            // as 0 from the constructor instead.
            return new ViewStatutoryFundingEntity
            {
                EndOfTaxYear=EndOfTaxYear,
                SmallEmployerFlag=SmallEmployerFlag,
                TaxFundingM1=TaxFundingM1,
                TaxFundingM2=TaxFundingM2,
                TaxFundingM3=TaxFundingM3,
                TaxFundingM4=TaxFundingM4,
                TaxFundingM5=TaxFundingM5,
                TaxFundingM6=TaxFundingM6,
                TaxFundingM7=TaxFundingM7,
                TaxFundingM8=TaxFundingM8,
                TaxFundingM9=TaxFundingM9,
                TaxFundingM10=TaxFundingM10,
                TaxFundingM11=TaxFundingM11,
                TaxFundingM12=TaxFundingM12,
                SSPRecoveredM1=SSPRecoveredM1,
                SSPRecoveredM2=SSPRecoveredM2,
                SSPRecoveredM3=SSPRecoveredM3,
                SSPRecoveredM4=SSPRecoveredM4,
                SSPRecoveredM5=SSPRecoveredM5,
                SSPRecoveredM6=SSPRecoveredM6,
                SSPRecoveredM7=SSPRecoveredM7,
                SSPRecoveredM8=SSPRecoveredM8,
                SSPRecoveredM9=SSPRecoveredM9,
                SSPRecoveredM10=SSPRecoveredM10,
                SSPRecoveredM11=SSPRecoveredM11,
                SSPRecoveredM12=SSPRecoveredM12,
                SSPSMPFundingReceivedM1=SSPSMPFundingReceivedM1,
                SSPSMPFundingReceivedM2=SSPSMPFundingReceivedM2,
                SSPSMPFundingReceivedM3=SSPSMPFundingReceivedM3,
                SSPSMPFundingReceivedM4=SSPSMPFundingReceivedM4,
                SSPSMPFundingReceivedM5=SSPSMPFundingReceivedM5,
                SSPSMPFundingReceivedM6=SSPSMPFundingReceivedM6,
                SSPSMPFundingReceivedM7=SSPSMPFundingReceivedM7,
                SSPSMPFundingReceivedM8=SSPSMPFundingReceivedM8,
                SSPSMPFundingReceivedM9=SSPSMPFundingReceivedM9,
                SSPSMPFundingReceivedM10=SSPSMPFundingReceivedM10,
                SSPSMPFundingReceivedM11=SSPSMPFundingReceivedM11,
                SSPSMPFundingReceivedM12=SSPSMPFundingReceivedM12,
                TaxFundingReceivedM1=TaxFundingReceivedM1,
                TaxFundingReceivedM2=TaxFundingReceivedM2,
                TaxFundingReceivedM3=TaxFundingReceivedM3,
                TaxFundingReceivedM4=TaxFundingReceivedM4,
                TaxFundingReceivedM5=TaxFundingReceivedM5,
                TaxFundingReceivedM6=TaxFundingReceivedM6,
                TaxFundingReceivedM7=TaxFundingReceivedM7,
                TaxFundingReceivedM8=TaxFundingReceivedM8,
                TaxFundingReceivedM9=TaxFundingReceivedM9,
                TaxFundingReceivedM10=TaxFundingReceivedM10,
                TaxFundingReceivedM11=TaxFundingReceivedM11,
                TaxFundingReceivedM12=TaxFundingReceivedM12,
                TaxNICPaidM1=TaxNICPaidM1,
                TaxNICPaidM2=TaxNICPaidM2,
                TaxNICPaidM3=TaxNICPaidM3,
                TaxNICPaidM4=TaxNICPaidM4,
                TaxNICPaidM5=TaxNICPaidM5,
                TaxNICPaidM6=TaxNICPaidM6,
                TaxNICPaidM7=TaxNICPaidM7,
                TaxNICPaidM8=TaxNICPaidM8,
                TaxNICPaidM9=TaxNICPaidM9,
                TaxNICPaidM10=TaxNICPaidM10,
                TaxNICPaidM11=TaxNICPaidM11,
                TaxNICPaidM12=TaxNICPaidM12,
                EmployerNICM1=EmployerNICM1,
                EmployerNICM2=EmployerNICM2,
                EmployerNICM3=EmployerNICM3,
                EmployerNICM4=EmployerNICM4,
                EmployerNICM5=EmployerNICM5,
                EmployerNICM6=EmployerNICM6,
                EmployerNICM7=EmployerNICM7,
                EmployerNICM8=EmployerNICM8,
                EmployerNICM9=EmployerNICM9,
                EmployerNICM10=EmployerNICM10,
                EmployerNICM11=EmployerNICM11,
                EmployerNICM12=EmployerNICM12,
                AmountDueM1=AmountDueM1,
                AmountDueM2=AmountDueM2,
                AmountDueM3=AmountDueM3,
                AmountDueM4=AmountDueM4,
                AmountDueM5=AmountDueM5,
                AmountDueM6=AmountDueM6,
                AmountDueM7=AmountDueM7,
                AmountDueM8=AmountDueM8,
                AmountDueM9=AmountDueM9,
                AmountDueM10=AmountDueM10,
                AmountDueM11=AmountDueM11,
                AmountDueM12=AmountDueM12,
                EmploymentAllowanceM1=EmploymentAllowanceM1,
                EmploymentAllowanceM2=EmploymentAllowanceM2,
                EmploymentAllowanceM3=EmploymentAllowanceM3,
                EmploymentAllowanceM4=EmploymentAllowanceM4,
                EmploymentAllowanceM5=EmploymentAllowanceM5,
                EmploymentAllowanceM6=EmploymentAllowanceM6,
                EmploymentAllowanceM7=EmploymentAllowanceM7,
                EmploymentAllowanceM8=EmploymentAllowanceM8,
                EmploymentAllowanceM9=EmploymentAllowanceM9,
                EmploymentAllowanceM10=EmploymentAllowanceM10,
                EmploymentAllowanceM11=EmploymentAllowanceM11,
                EmploymentAllowanceM12=EmploymentAllowanceM12,
                ApprenticeshipLevyM1=ApprenticeshipLevyM1,
                ApprenticeshipLevyM2=ApprenticeshipLevyM2,
                ApprenticeshipLevyM3=ApprenticeshipLevyM3,
                ApprenticeshipLevyM4=ApprenticeshipLevyM4,
                ApprenticeshipLevyM5=ApprenticeshipLevyM5,
                ApprenticeshipLevyM6=ApprenticeshipLevyM6,
                ApprenticeshipLevyM7=ApprenticeshipLevyM7,
                ApprenticeshipLevyM8=ApprenticeshipLevyM8,
                ApprenticeshipLevyM9=ApprenticeshipLevyM9,
                ApprenticeshipLevyM10=ApprenticeshipLevyM10,
                ApprenticeshipLevyM11=ApprenticeshipLevyM11,
                ApprenticeshipLevyM12=ApprenticeshipLevyM12,
                };
        }

        #endregion

        #region GetHashCode

        /// <summary>
        /// Generates hash code to identify and distinguish entity instances
        /// </summary>
        /// <returns>Hash code of the entity</returns>
        public override int GetHashCode()
        {
            // Start hashing at a prime number
            int hashCode = 37;

            // Each call passes hashCode by reference so Entity.Hash can update the running value,
            // and the next call starts from that result; the order of the calls follows the
            // property declarations.
            Entity.Hash(ref hashCode, EndOfTaxYear);
            // SmallEmployerFlag is passed even when null, so how a null affects the hash is up to
            // Entity.Hash.
            Entity.Hash(ref hashCode, SmallEmployerFlag);
            // TaxFunding slots M1 to M12 come first, then each other group in the order the
            // properties are declared.
            Entity.Hash(ref hashCode, TaxFundingM1);
            Entity.Hash(ref hashCode, TaxFundingM2);
            Entity.Hash(ref hashCode, TaxFundingM3);
            Entity.Hash(ref hashCode, TaxFundingM4);
            Entity.Hash(ref hashCode, TaxFundingM5);
            Entity.Hash(ref hashCode, TaxFundingM6);
            Entity.Hash(ref hashCode, TaxFundingM7);
            Entity.Hash(ref hashCode, TaxFundingM8);
            Entity.Hash(ref hashCode, TaxFundingM9);
            Entity.Hash(ref hashCode, TaxFundingM10);
            Entity.Hash(ref hashCode, TaxFundingM11);
            Entity.Hash(ref hashCode, TaxFundingM12);
            // SSPRecovered slots, in the same place in the sequence as in the constructor and
            // Clone.
            Entity.Hash(ref hashCode, SSPRecoveredM1);
            Entity.Hash(ref hashCode, SSPRecoveredM2);
            Entity.Hash(ref hashCode, SSPRecoveredM3);
            Entity.Hash(ref hashCode, SSPRecoveredM4);
            Entity.Hash(ref hashCode, SSPRecoveredM5);
            Entity.Hash(ref hashCode, SSPRecoveredM6);
            Entity.Hash(ref hashCode, SSPRecoveredM7);
            Entity.Hash(ref hashCode, SSPRecoveredM8);
            Entity.Hash(ref hashCode, SSPRecoveredM9);
            Entity.Hash(ref hashCode, SSPRecoveredM10);
            Entity.Hash(ref hashCode, SSPRecoveredM11);
            Entity.Hash(ref hashCode, SSPRecoveredM12);
            // SSPSMPFundingReceived slots.
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM1);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM2);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM3);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM4);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM5);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM6);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM7);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM8);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM9);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM10);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM11);
            Entity.Hash(ref hashCode, SSPSMPFundingReceivedM12);
            // TaxFundingReceived slots.
            Entity.Hash(ref hashCode, TaxFundingReceivedM1);
            Entity.Hash(ref hashCode, TaxFundingReceivedM2);
            Entity.Hash(ref hashCode, TaxFundingReceivedM3);
            Entity.Hash(ref hashCode, TaxFundingReceivedM4);
            Entity.Hash(ref hashCode, TaxFundingReceivedM5);
            Entity.Hash(ref hashCode, TaxFundingReceivedM6);
            Entity.Hash(ref hashCode, TaxFundingReceivedM7);
            Entity.Hash(ref hashCode, TaxFundingReceivedM8);
            Entity.Hash(ref hashCode, TaxFundingReceivedM9);
            Entity.Hash(ref hashCode, TaxFundingReceivedM10);
            Entity.Hash(ref hashCode, TaxFundingReceivedM11);
            Entity.Hash(ref hashCode, TaxFundingReceivedM12);
            // TaxNICPaid slots.
            Entity.Hash(ref hashCode, TaxNICPaidM1);
            Entity.Hash(ref hashCode, TaxNICPaidM2);
            Entity.Hash(ref hashCode, TaxNICPaidM3);
            Entity.Hash(ref hashCode, TaxNICPaidM4);
            Entity.Hash(ref hashCode, TaxNICPaidM5);
            Entity.Hash(ref hashCode, TaxNICPaidM6);
            Entity.Hash(ref hashCode, TaxNICPaidM7);
            Entity.Hash(ref hashCode, TaxNICPaidM8);
            Entity.Hash(ref hashCode, TaxNICPaidM9);
            Entity.Hash(ref hashCode, TaxNICPaidM10);
            Entity.Hash(ref hashCode, TaxNICPaidM11);
            Entity.Hash(ref hashCode, TaxNICPaidM12);
            // EmployerNIC slots.
            Entity.Hash(ref hashCode, EmployerNICM1);
            Entity.Hash(ref hashCode, EmployerNICM2);
            Entity.Hash(ref hashCode, EmployerNICM3);
            Entity.Hash(ref hashCode, EmployerNICM4);
            Entity.Hash(ref hashCode, EmployerNICM5);
            Entity.Hash(ref hashCode, EmployerNICM6);
            Entity.Hash(ref hashCode, EmployerNICM7);
            Entity.Hash(ref hashCode, EmployerNICM8);
            Entity.Hash(ref hashCode, EmployerNICM9);
            Entity.Hash(ref hashCode, EmployerNICM10);
            Entity.Hash(ref hashCode, EmployerNICM11);
            Entity.Hash(ref hashCode, EmployerNICM12);
            // AmountDue slots.
            Entity.Hash(ref hashCode, AmountDueM1);
            Entity.Hash(ref hashCode, AmountDueM2);
            Entity.Hash(ref hashCode, AmountDueM3);
            Entity.Hash(ref hashCode, AmountDueM4);
            Entity.Hash(ref hashCode, AmountDueM5);
            Entity.Hash(ref hashCode, AmountDueM6);
            Entity.Hash(ref hashCode, AmountDueM7);
            Entity.Hash(ref hashCode, AmountDueM8);
            Entity.Hash(ref hashCode, AmountDueM9);
            Entity.Hash(ref hashCode, AmountDueM10);
            Entity.Hash(ref hashCode, AmountDueM11);
            Entity.Hash(ref hashCode, AmountDueM12);
            // EmploymentAllowance slots.
            Entity.Hash(ref hashCode, EmploymentAllowanceM1);
            Entity.Hash(ref hashCode, EmploymentAllowanceM2);
            Entity.Hash(ref hashCode, EmploymentAllowanceM3);
            Entity.Hash(ref hashCode, EmploymentAllowanceM4);
            Entity.Hash(ref hashCode, EmploymentAllowanceM5);
            Entity.Hash(ref hashCode, EmploymentAllowanceM6);
            Entity.Hash(ref hashCode, EmploymentAllowanceM7);
            Entity.Hash(ref hashCode, EmploymentAllowanceM8);
            Entity.Hash(ref hashCode, EmploymentAllowanceM9);
            Entity.Hash(ref hashCode, EmploymentAllowanceM10);
            Entity.Hash(ref hashCode, EmploymentAllowanceM11);
            Entity.Hash(ref hashCode, EmploymentAllowanceM12);
            // ApprenticeshipLevy slots, the last of the 110 values hashed after the starting 37:
            // the date, the flag and the 108 slots.
            Entity.Hash(ref hashCode, ApprenticeshipLevyM1);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM2);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM3);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM4);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM5);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM6);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM7);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM8);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM9);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM10);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM11);
            Entity.Hash(ref hashCode, ApprenticeshipLevyM12);
            // UID and Parent never reach Entity.Hash, so two instances with the same data values
            // but different identifiers, such as an entity and its Clone, feed identical inputs in
            // identical order to the hash.
            return hashCode;
        }

        #endregion

    }
}
