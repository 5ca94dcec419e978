/*
 * Holds one row of the view_employeepensions source as a mutable entity, with one property per
 * same-named column covering scheme dates, contribution amounts, flags, earnings limits, override
 * and deferred values, and provider and administrator details. The constructor puts most numeric
 * fields at 0 and leaves the rest at their CLR defaults. Identity lives in a privately held
 * ViewEmployeePensionsIdentifier, and Parent exposes a CompanyIdentifier. Validate first checks
 * that a UID is present and then hands the whole entity to metadata-driven validation. Clone
 * copies the column properties into a new instance, and GetHashCode folds the same properties into
 * a single value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Maps the class to the view_employeepensions source and names
    /// ViewEmployeePensionsEntityMetadata as the class whose metadata describes these properties.
    /// Each property in the definitions region also carries an AccessColumnSource attribute naming
    /// the column it reads, which here always matches the property name.
    /// </summary>
    [AccessTableSource("view_employeepensions")]
    [MetadataType(typeof(ViewEmployeePensionsEntityMetadata))]
    public class ViewEmployeePensionsEntity : IDomainEntity, ICloneable
    {
        #region Member Variables

        // Identity
        private SDK.DomainServices.ViewEmployeePensionsIdentifier uid = new SDK.DomainServices.ViewEmployeePensionsIdentifier();
        /// <summary>
        /// Company identifier returned by Parent. Like uid above, it is created by the field
        /// initializer, so a freshly constructed entity never reports a null Parent.
        /// </summary>
        private SDK.DomainServices.CompanyIdentifier parent = new SDK.DomainServices.CompanyIdentifier();

        #endregion

        #region Default constructor

        /// <summary>
        /// Zeroes the amount, Advanced, Local, TD, earnings-limit, band-option, minimum and
        /// maximum, override and deferred fields, so arithmetic on a new entity sees 0 instead of
        /// null. Anything not listed keeps its CLR default. Strings and dates stay null, as do most
        /// Int32? flags and EmployerPercFix and EmployeePercFix. JoinedScheme holds
        /// DateTime.MinValue, and both identifiers come from their field initializers.
        /// </summary>
        public ViewEmployeePensionsEntity()
        {
            // SchemeRef is a non-nullable Int16, so this assignment only restates its default of
            // 0.
            SchemeRef = 0;
            EmployeeAmount = 0;
            EmployerAmount = 0;
            AVCAmount = 0;
            EmployeeAPCAmount = 0;
            EmployerAPCAmount = 0;
            SalarySacrificeAmount = 0;
            EmployeeAmountAdvanced = 0;
            EmployerAmountAdvanced = 0;
            AVCAmountAdvanced = 0;
            EmployeeAPCAmountAdvanced = 0;
            EmployerAPCAmountAdvanced = 0;
            SalarySacrificeAmountAdvanced = 0;
            LocalAVCAmount = 0;
            LocalEmployeeAPCAmount = 0;
            LocalEmployerAPCAmount = 0;
            EmployeeTD = 0;
            EmployerTD = 0;
            AVCTD = 0;
            EmployeeAPCTD = 0;
            EmployerAPCTD = 0;
            SalarySacrificeTD = 0;
            PensionReference = 0;
            EmployerLowerEarnings = 0;
            EmployerUpperEarnings = 0;
            EmployeeLowerEarnings = 0;
            EmployeeUpperEarnings = 0;
            EmployerBandOption = 0;
            EmployeeBandOption = 0;
            // PensionType is Int32?; unlike the other Int32? flags, it is given 0 here rather than
            // left null.
            PensionType = 0;
            // The only string given a starting value; every other string property begins null
            // until it is assigned.
            ProviderAccType = "Bank Account";
            EmployeeMinimum = 0;
            EmployeeMaximum = 0;
            EmployerMinimum = 0;
            EmployerMaximum = 0;
            // MinEmploymentPeriod is Int16?, so without this line it would start null rather than
            // 0.
            MinEmploymentPeriod = 0;
            Override = 0;
            EmployeeOverrideAmount = 0;
            EmployerOverrideAmount = 0;
            DeferredEmployeeAmount = 0;
            DeferredEmployerAmount = 0;
            // Equals the default of bool; it is listed here with the other starting values.
            ContractuallyEnrolled = false;
        }

        #endregion

        #region IEntity Members
        //
        // Standard implementation generated for all entities by Codematic
        //

        public virtual SDK.CrossCutting.IIdentifier UID
        {
            // Returns the concrete identifier typed as the interface. It is null only after a
            // caller assigns null through the setter.
            get
            {
                return uid;
            }
            // The cast throws InvalidCastException for any other IIdentifier implementation. A
            // null value passes the cast and leaves uid null, which Validate then reports as a
            // missing UID.
            set
            {
                // If we were positive the cast would always succeed this property would
                // only require its 'get' accessor, but there is no restriction that could
                // prevent a client from 'set' this property
                uid = (ViewEmployeePensionsIdentifier)value;
            }
        }

        // Concrete entities must provide a concrete identifier
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            // Hands back the CompanyIdentifier held in the parent field.
            get
            {
                return parent;
            }
            set
            {
                // only create UID if null - if we don't check for null we'll wipe out existing data
                if (uid == null)
                {
                    uid = new SDK.DomainServices.ViewEmployeePensionsIdentifier();
                }
            }
        }

        /// <summary>
        /// Fixed at true, in step with ParentIdentityType naming CompanyIdentifier as the parent's
        /// type.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports the concrete class behind UID, so code holding only the interfaces can learn
        /// which identifier type applies. It must stay in step with the uid field and the cast in
        /// the UID setter, or that cast and this answer would disagree.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(SDK.DomainServices.ViewEmployeePensionsIdentifier);
            }
        }
        /// <summary>
        /// Reports the concrete class behind Parent, which matches the type of the parent field.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(SDK.DomainServices.CompanyIdentifier);
            }
        }

        /// <summary>
        /// Built as an iterator, so none of its checks runs until the caller enumerates the result,
        /// and a caller that stops after the first result never reaches the metadata checks. A
        /// missing UID does not end validation: that result is yielded first, and the metadata
        /// results follow in the same sequence.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Reads through the virtual UID property rather than the field, so a subclass that
            // overrides UID is checked on its own value.
            if (UID == null)
            {
                // Passes the member name "UID", its current value (null here) and Parent into the
                // result.
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // Validate entirety of entity as defined by metadata
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                // Re-yields each metadata result as it is produced, so the whole method stays lazy
                // from end to end.
                yield return result;
            }
        }

        #endregion

        #region Property Definitions
        
        /// <summary>
        /// A non-nullable Int16, unlike most numeric columns here, so the entity can never hold
        /// null for it.
        /// </summary>
        [AccessColumnSource("SchemeRef")]
        public virtual System.Int16 SchemeRef
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable DateTime that the constructor does not set, so a new entity reports
        /// DateTime.MinValue until a value is assigned. LeftScheme below is nullable and starts
        /// null instead.
        /// </summary>
        [AccessColumnSource("JoinedScheme")]
        public virtual System.DateTime JoinedScheme
        {
            get;
            set;
        }

        /// <summary>
        /// Int32? columns such as this one stay null on a new entity, because the constructor does
        /// not set them.
        /// </summary>
        [AccessColumnSource("ProviderNotifiedJoined")]
        public virtual System.Int32? ProviderNotifiedJoined
        {
            get;
            set;
        }

        [AccessColumnSource("LeftScheme")]
        public virtual System.DateTime? LeftScheme
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderNotifiedLeft")]
        public virtual System.Int32? ProviderNotifiedLeft
        {
            get;
            set;
        }

        /// <summary>
        /// First of six amount columns (employee, employer, AVC, employee APC, employer APC, salary
        /// sacrifice), all zeroed by the constructor. The Advanced and TD groups further down
        /// repeat the same six-way split.
        /// </summary>
        [AccessColumnSource("EmployeeAmount")]
        public virtual System.Double? EmployeeAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAmount")]
        public virtual System.Double? EmployerAmount
        {
            get;
            set;
        }

        [AccessColumnSource("AVCAmount")]
        public virtual System.Double? AVCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeAPCAmount")]
        public virtual System.Double? EmployeeAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAPCAmount")]
        public virtual System.Double? EmployerAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("SalarySacrificeAmount")]
        public virtual System.Double? SalarySacrificeAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Advanced counterparts of the six amounts above, in the same order and likewise started
        /// at 0.
        /// </summary>
        [AccessColumnSource("EmployeeAmountAdvanced")]
        public virtual System.Double? EmployeeAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAmountAdvanced")]
        public virtual System.Double? EmployerAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("AVCAmountAdvanced")]
        public virtual System.Double? AVCAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeAPCAmountAdvanced")]
        public virtual System.Double? EmployeeAPCAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAPCAmountAdvanced")]
        public virtual System.Double? EmployerAPCAmountAdvanced
        {
            get;
            set;
        }

        [AccessColumnSource("SalarySacrificeAmountAdvanced")]
        public virtual System.Double? SalarySacrificeAmountAdvanced
        {
            get;
            set;
        }

        /// <summary>
        /// PrimaryScheme is not set by the constructor, so it starts null.
        /// </summary>
        [AccessColumnSource("PrimaryScheme")]
        public virtual System.Int32? PrimaryScheme
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeSchemeRef")]
        public virtual System.String EmployeeSchemeRef
        {
            get;
            set;
        }

        /// <summary>
        /// Of the Local columns, the three amounts are zeroed by the constructor, while
        /// LocalPension and LocalAVCType stay null.
        /// </summary>
        [AccessColumnSource("LocalPension")]
        public virtual System.Int32? LocalPension
        {
            get;
            set;
        }

        [AccessColumnSource("LocalAVCAmount")]
        public virtual System.Double? LocalAVCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("LocalEmployeeAPCAmount")]
        public virtual System.Double? LocalEmployeeAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("LocalEmployerAPCAmount")]
        public virtual System.Double? LocalEmployerAPCAmount
        {
            get;
            set;
        }

        [AccessColumnSource("LocalAVCType")]
        public virtual System.String LocalAVCType
        {
            get;
            set;
        }

        /// <summary>
        /// Alongside its column mapping, carries a DataAnnotations StringLength attribute with
        /// MinimumLength 1. The same attribute also appears on EmployeePercFixFlag, Type and
        /// OverrideDescription.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("EmployerPercFixFlag")]
        public virtual System.String EmployerPercFixFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Not zeroed by the constructor, unlike the amount columns, so it starts null;
        /// EmployeePercFix below behaves the same way.
        /// </summary>
        [AccessColumnSource("EmployerPercFix")]
        public virtual System.Double? EmployerPercFix
        {
            get;
            set;
        }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("EmployeePercFixFlag")]
        public virtual System.String EmployeePercFixFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeePercFix")]
        public virtual System.Double? EmployeePercFix
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable and not set by the constructor, so a new entity has no end-of-tax-year date.
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual System.DateTime? EndOfTaxYear
        {
            get;
            set;
        }

        /// <summary>
        /// The TD group repeats the six-way split of the amount columns, and the constructor zeroes
        /// all six.
        /// </summary>
        [AccessColumnSource("EmployeeTD")]
        public virtual System.Double? EmployeeTD
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerTD")]
        public virtual System.Double? EmployerTD
        {
            get;
            set;
        }

        [AccessColumnSource("AVCTD")]
        public virtual System.Double? AVCTD
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeAPCTD")]
        public virtual System.Double? EmployeeAPCTD
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerAPCTD")]
        public virtual System.Double? EmployerAPCTD
        {
            get;
            set;
        }

        [AccessColumnSource("SalarySacrificeTD")]
        public virtual System.Double? SalarySacrificeTD
        {
            get;
            set;
        }

        /// <summary>
        /// Another non-nullable Int16, so it holds 0 rather than null on a new entity, matching
        /// SchemeRef.
        /// </summary>
        [AccessColumnSource("PensionReference")]
        public virtual System.Int16 PensionReference
        {
            get;
            set;
        }

        [AccessColumnSource("PensionDescription")]
        public virtual System.String PensionDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Starts two parallel runs of Int32? flags, employer and then employee, each holding
        /// Rebate, Limit, Total, SSP, SMP, SAP, SPP and Relief. The ShPP pair at the end of the
        /// class extends both runs, and none of these flags is set by the constructor, so all start
        /// null.
        /// </summary>
        [AccessColumnSource("EmployerRebateFlag")]
        public virtual System.Int32? EmployerRebateFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerLimitFlag")]
        public virtual System.Int32? EmployerLimitFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerTotalFlag")]
        public virtual System.Int32? EmployerTotalFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerSSPFlag")]
        public virtual System.Int32? EmployerSSPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerSMPFlag")]
        public virtual System.Int32? EmployerSMPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerSAPFlag")]
        public virtual System.Int32? EmployerSAPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerSPPFlag")]
        public virtual System.Int32? EmployerSPPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerReliefFlag")]
        public virtual System.Int32? EmployerReliefFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeRebateFlag")]
        public virtual System.Int32? EmployeeRebateFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeLimitFlag")]
        public virtual System.Int32? EmployeeLimitFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeTotalFlag")]
        public virtual System.Int32? EmployeeTotalFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeSSPFlag")]
        public virtual System.Int32? EmployeeSSPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeSMPFlag")]
        public virtual System.Int32? EmployeeSMPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeSAPFlag")]
        public virtual System.Int32? EmployeeSAPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeSPPFlag")]
        public virtual System.Int32? EmployeeSPPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeReliefFlag")]
        public virtual System.Int32? EmployeeReliefFlag
        {
            get;
            set;
        }

        /// <summary>
        /// A string column, null until assigned.
        /// </summary>
        [AccessColumnSource("SCONRef")]
        public virtual System.String SCONRef
        {
            get;
            set;
        }

        /// <summary>
        /// Employer and employee lower and upper earnings limits, all four zeroed by the
        /// constructor. The two band options after them are Int16? and also start at 0.
        /// </summary>
        [AccessColumnSource("EmployerLowerEarnings")]
        public virtual System.Double? EmployerLowerEarnings
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerUpperEarnings")]
        public virtual System.Double? EmployerUpperEarnings
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeLowerEarnings")]
        public virtual System.Double? EmployeeLowerEarnings
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeUpperEarnings")]
        public virtual System.Double? EmployeeUpperEarnings
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerBandOption")]
        public virtual System.Int16? EmployerBandOption
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeBandOption")]
        public virtual System.Int16? EmployeeBandOption
        {
            get;
            set;
        }

        [AccessColumnSource("PensionType")]
        public virtual System.Int32? PensionType
        {
            get;
            set;
        }

        /// <summary>
        /// The provider detail strings from here through ProviderAccNumber and ProviderRollNumber
        /// start null; ProviderAccType is the only provider field with a constructor value.
        /// </summary>
        [AccessColumnSource("ProviderName")]
        public virtual System.String ProviderName
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderAddress1")]
        public virtual System.String ProviderAddress1
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderAddress2")]
        public virtual System.String ProviderAddress2
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderAddress3")]
        public virtual System.String ProviderAddress3
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderAddress4")]
        public virtual System.String ProviderAddress4
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderAddress5")]
        public virtual System.String ProviderAddress5
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderPostcode")]
        public virtual System.String ProviderPostcode
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderTelephone")]
        public virtual System.String ProviderTelephone
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderFax")]
        public virtual System.String ProviderFax
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderEmail")]
        public virtual System.String ProviderEmail
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderContact")]
        public virtual System.String ProviderContact
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderSortCode")]
        public virtual System.String ProviderSortCode
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderAccNumber")]
        public virtual System.String ProviderAccNumber
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderRollNumber")]
        public virtual System.String ProviderRollNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as "Bank Account" from the constructor. Clone overwrites it with the source's
        /// value, so a source holding null yields a copy holding null.
        /// </summary>
        [AccessColumnSource("ProviderAccType")]
        public virtual System.String ProviderAccType
        {
            get;
            set;
        }

        /// <summary>
        /// The employee and employer minimum and maximum values are Double? and all start at 0.
        /// </summary>
        [AccessColumnSource("EmployeeMinimum")]
        public virtual System.Double? EmployeeMinimum
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeMaximum")]
        public virtual System.Double? EmployeeMaximum
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerMinimum")]
        public virtual System.Double? EmployerMinimum
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerMaximum")]
        public virtual System.Double? EmployerMaximum
        {
            get;
            set;
        }

        /// <summary>
        /// PaymentMethod and the two reference strings after it have no constructor value and start
        /// null.
        /// </summary>
        [AccessColumnSource("PaymentMethod")]
        public virtual System.String PaymentMethod
        {
            get;
            set;
        }

        [AccessColumnSource("ProvidersRef")]
        public virtual System.String ProvidersRef
        {
            get;
            set;
        }

        [AccessColumnSource("ProviderSchemeRef")]
        public virtual System.String ProviderSchemeRef
        {
            get;
            set;
        }

        /// <summary>
        /// Int16? column that the constructor sets to 0.
        /// </summary>
        [AccessColumnSource("MinEmploymentPeriod")]
        public virtual System.Int16? MinEmploymentPeriod
        {
            get;
            set;
        }

        /// <summary>
        /// The three administrator contact strings start null.
        /// </summary>
        [AccessColumnSource("AdministratorName")]
        public virtual System.String AdministratorName
        {
            get;
            set;
        }

        [AccessColumnSource("AdministratorEMail")]
        public virtual System.String AdministratorEMail
        {
            get;
            set;
        }

        [AccessColumnSource("AdministratorTelephone")]
        public virtual System.String AdministratorTelephone
        {
            get;
            set;
        }

        /// <summary>
        /// A string property named Type. Inside this class, Type in a type position, such as the
        /// return type of IdentityType, still resolves to System.Type, because that lookup
        /// considers only types and namespaces.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Type")]
        public virtual System.String Type
        {
            get;
            set;
        }

        /// <summary>
        /// Int32? column left null by the constructor.
        /// </summary>
        [AccessColumnSource("IsSalarySacrifice")]
        public virtual System.Int32? IsSalarySacrifice
        {
            get;
            set;
        }

        /// <summary>
        /// Override and the two override amounts below start at 0, while OverrideDescription stays
        /// null and carries the StringLength attribute.
        /// </summary>
        [AccessColumnSource("Override")]
        public virtual System.Int16? Override
        {
            get;
            set;
        }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("OverrideDescription")]
        public virtual System.String OverrideDescription
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeOverrideAmount")]
        public virtual System.Double? EmployeeOverrideAmount
        {
            get;
            set;
        }

        [AccessColumnSource("EmployerOverrideAmount")]
        public virtual System.Double? EmployerOverrideAmount
        {
            get;
            set;
        }

        /// <summary>
        /// DeductDeferredAmounts is an Int32? left null, while the two deferred amounts after it
        /// start at 0.
        /// </summary>
        [AccessColumnSource("DeductDeferredAmounts")]
        public virtual System.Int32? DeductDeferredAmounts
        {
            get;
            set;
        }

        [AccessColumnSource("DeferredEmployeeAmount")]
        public virtual System.Double? DeferredEmployeeAmount
        {
            get;
            set;
        }

        [AccessColumnSource("DeferredEmployerAmount")]
        public virtual System.Double? DeferredEmployerAmount
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable Boolean, so it is false rather than null on a new entity.
        /// </summary>
        [AccessColumnSource("ContractuallyEnrolled")]
        public virtual System.Boolean ContractuallyEnrolled
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable date that the constructor does not set.
        /// </summary>
        [AccessColumnSource("ActiveMembershipAchieved")]
        public virtual System.DateTime? ActiveMembershipAchieved
        {
            get;
            set;
        }

        /// <summary>
        /// The ShPP pair follows the Int32? pattern of the other employer and employee flags, and
        /// both are copied by Clone and hashed by GetHashCode.
        /// </summary>
        [AccessColumnSource("EmployerShPPFlag")]
        public virtual System.Int32? EmployerShPPFlag
        {
            get;
            set;
        }

        [AccessColumnSource("EmployeeShPPFlag")]
        public virtual System.Int32? EmployeeShPPFlag
        {
            get;
            set;
        }
        #endregion

        #region ICloneable Members
        //
        // Non-standard implementation generated via add-in
        //

        public virtual object Clone()
        {
            // Builds the copy through the default constructor followed by an object initializer,
            // so each property assigned here replaces the constructor's starting value, null
            // included. Strings are immutable and every other column is a value type or a nullable
            // value type, so copying values and references gives an independent copy of these
            // columns. GetHashCode walks the same property list, so a new column needs an entry in
            // both places.
            ViewEmployeePensionsEntity cloned = new ViewEmployeePensionsEntity
			{
                SchemeRef = this.SchemeRef,
                JoinedScheme = this.JoinedScheme,
                ProviderNotifiedJoined = this.ProviderNotifiedJoined,
                LeftScheme = this.LeftScheme,
                ProviderNotifiedLeft = this.ProviderNotifiedLeft,
                EmployeeAmount = this.EmployeeAmount,
                EmployerAmount = this.EmployerAmount,
                AVCAmount = this.AVCAmount,
                EmployeeAPCAmount = this.EmployeeAPCAmount,
                EmployerAPCAmount = this.EmployerAPCAmount,
                SalarySacrificeAmount = this.SalarySacrificeAmount,
                EmployeeAmountAdvanced = this.EmployeeAmountAdvanced,
                EmployerAmountAdvanced = this.EmployerAmountAdvanced,
                AVCAmountAdvanced = this.AVCAmountAdvanced,
                EmployeeAPCAmountAdvanced = this.EmployeeAPCAmountAdvanced,
                EmployerAPCAmountAdvanced = this.EmployerAPCAmountAdvanced,
                SalarySacrificeAmountAdvanced = this.SalarySacrificeAmountAdvanced,
                PrimaryScheme = this.PrimaryScheme,
                EmployeeSchemeRef = this.EmployeeSchemeRef,
                LocalPension = this.LocalPension,
                LocalAVCAmount = this.LocalAVCAmount,
                LocalEmployeeAPCAmount = this.LocalEmployeeAPCAmount,
                LocalEmployerAPCAmount = this.LocalEmployerAPCAmount,
                LocalAVCType = this.LocalAVCType,
                EmployerPercFixFlag = this.EmployerPercFixFlag,
                EmployerPercFix = this.EmployerPercFix,
                EmployeePercFixFlag = this.EmployeePercFixFlag,
                EmployeePercFix = this.EmployeePercFix,
                EndOfTaxYear = this.EndOfTaxYear,
                EmployeeTD = this.EmployeeTD,
                EmployerTD = this.EmployerTD,
                AVCTD = this.AVCTD,
                EmployeeAPCTD = this.EmployeeAPCTD,
                EmployerAPCTD = this.EmployerAPCTD,
                SalarySacrificeTD = this.SalarySacrificeTD,
                PensionReference = this.PensionReference,
                PensionDescription = this.PensionDescription,
                EmployerRebateFlag = this.EmployerRebateFlag,
                EmployerLimitFlag = this.EmployerLimitFlag,
                EmployerTotalFlag = this.EmployerTotalFlag,
                EmployerSSPFlag = this.EmployerSSPFlag,
                EmployerSMPFlag = this.EmployerSMPFlag,
                EmployerSAPFlag = this.EmployerSAPFlag,
                EmployerSPPFlag = this.EmployerSPPFlag,
                EmployerReliefFlag = this.EmployerReliefFlag,
                EmployeeRebateFlag = this.EmployeeRebateFlag,
                EmployeeLimitFlag = this.EmployeeLimitFlag,
                EmployeeTotalFlag = this.EmployeeTotalFlag,
                EmployeeSSPFlag = this.EmployeeSSPFlag,
                EmployeeSMPFlag = this.EmployeeSMPFlag,
                EmployeeSAPFlag = this.EmployeeSAPFlag,
                EmployeeSPPFlag = this.EmployeeSPPFlag,
                EmployeeReliefFlag = this.EmployeeReliefFlag,
                SCONRef = this.SCONRef,
                EmployerLowerEarnings = this.EmployerLowerEarnings,
                EmployerUpperEarnings = this.EmployerUpperEarnings,
                EmployeeLowerEarnings = this.EmployeeLowerEarnings,
                EmployeeUpperEarnings = this.EmployeeUpperEarnings,
                EmployerBandOption = this.EmployerBandOption,
                EmployeeBandOption = this.EmployeeBandOption,
                PensionType = this.PensionType,
                ProviderName = this.ProviderName,
                ProviderAddress1 = this.ProviderAddress1,
                ProviderAddress2 = this.ProviderAddress2,
                ProviderAddress3 = this.ProviderAddress3,
                ProviderAddress4 = this.ProviderAddress4,
                ProviderAddress5 = this.ProviderAddress5,
                ProviderPostcode = this.ProviderPostcode,
                ProviderTelephone = this.ProviderTelephone,
                ProviderFax = this.ProviderFax,
                ProviderEmail = this.ProviderEmail,
                ProviderContact = this.ProviderContact,
                ProviderSortCode = this.ProviderSortCode,
                ProviderAccNumber = this.ProviderAccNumber,
                ProviderRollNumber = this.ProviderRollNumber,
                ProviderAccType = this.ProviderAccType,
                EmployeeMinimum = this.EmployeeMinimum,
                EmployeeMaximum = this.EmployeeMaximum,
                EmployerMinimum = this.EmployerMinimum,
                EmployerMaximum = this.EmployerMaximum,
                PaymentMethod = this.PaymentMethod,
                ProvidersRef = this.ProvidersRef,
                ProviderSchemeRef = this.ProviderSchemeRef,
                MinEmploymentPeriod = this.MinEmploymentPeriod,
                AdministratorName = this.AdministratorName,
                AdministratorEMail = this.AdministratorEMail,
                AdministratorTelephone = this.AdministratorTelephone,
                Type = this.Type,
                IsSalarySacrifice = this.IsSalarySacrifice,
                Override = this.Override,
                OverrideDescription = this.OverrideDescription,
                EmployeeOverrideAmount = this.EmployeeOverrideAmount,
                EmployerOverrideAmount = this.EmployerOverrideAmount,
                DeductDeferredAmounts = this.DeductDeferredAmounts,
                DeferredEmployeeAmount = this.DeferredEmployeeAmount,
                DeferredEmployerAmount = this.DeferredEmployerAmount,
                ContractuallyEnrolled = this.ContractuallyEnrolled,
                ActiveMembershipAchieved = this.ActiveMembershipAchieved,
                EmployerShPPFlag = this.EmployerShPPFlag,
                EmployeeShPPFlag = this.EmployeeShPPFlag,
            };

            // Typed as object to satisfy ICloneable, so callers cast the result back to
            // ViewEmployeePensionsEntity.
            return cloned;
        }

        #endregion

		#region Override Object Functions (Equals etc)
		//
        // Non-standard implementation generated via add-in
        //

        /// <summary>
        /// Returns the HashCode for this entity based on the entities persisted properties.
        /// </summary>
        /// <returns>HashCode for this entity</returns>
        public override int GetHashCode()
        {
            // Seed for the running hash. Each Entity.Hash call receives it by ref and folds the
            // next property into it in place.
            int hash = 37;

            // Every column property is folded in, but the identifier is not, so two entities with
            // identical columns and different UIDs hash alike. Because the properties are mutable,
            // changing any of them after the entity is placed in a hash-based collection changes
            // its hash.
            Entity.Hash(ref hash, SchemeRef);
            Entity.Hash(ref hash, JoinedScheme);
            Entity.Hash(ref hash, ProviderNotifiedJoined);
            Entity.Hash(ref hash, LeftScheme);
            Entity.Hash(ref hash, ProviderNotifiedLeft);
            Entity.Hash(ref hash, EmployeeAmount);
            Entity.Hash(ref hash, EmployerAmount);
            Entity.Hash(ref hash, AVCAmount);
            Entity.Hash(ref hash, EmployeeAPCAmount);
            Entity.Hash(ref hash, EmployerAPCAmount);
            Entity.Hash(ref hash, SalarySacrificeAmount);
            Entity.Hash(ref hash, EmployeeAmountAdvanced);
            Entity.Hash(ref hash, EmployerAmountAdvanced);
            Entity.Hash(ref hash, AVCAmountAdvanced);
            Entity.Hash(ref hash, EmployeeAPCAmountAdvanced);
            Entity.Hash(ref hash, EmployerAPCAmountAdvanced);
            Entity.Hash(ref hash, SalarySacrificeAmountAdvanced);
            Entity.Hash(ref hash, PrimaryScheme);
            Entity.Hash(ref hash, EmployeeSchemeRef);
            Entity.Hash(ref hash, LocalPension);
            Entity.Hash(ref hash, LocalAVCAmount);
            Entity.Hash(ref hash, LocalEmployeeAPCAmount);
            Entity.Hash(ref hash, LocalEmployerAPCAmount);
            Entity.Hash(ref hash, LocalAVCType);
            Entity.Hash(ref hash, EmployerPercFixFlag);
            Entity.Hash(ref hash, EmployerPercFix);
            Entity.Hash(ref hash, EmployeePercFixFlag);
            Entity.Hash(ref hash, EmployeePercFix);
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, EmployeeTD);
            Entity.Hash(ref hash, EmployerTD);
            Entity.Hash(ref hash, AVCTD);
            Entity.Hash(ref hash, EmployeeAPCTD);
            Entity.Hash(ref hash, EmployerAPCTD);
            Entity.Hash(ref hash, SalarySacrificeTD);
            Entity.Hash(ref hash, PensionReference);
            Entity.Hash(ref hash, PensionDescription);
            Entity.Hash(ref hash, EmployerRebateFlag);
            Entity.Hash(ref hash, EmployerLimitFlag);
            Entity.Hash(ref hash, EmployerTotalFlag);
            Entity.Hash(ref hash, EmployerSSPFlag);
            Entity.Hash(ref hash, EmployerSMPFlag);
            Entity.Hash(ref hash, EmployerSAPFlag);
            Entity.Hash(ref hash, EmployerSPPFlag);
            Entity.Hash(ref hash, EmployerReliefFlag);
            Entity.Hash(ref hash, EmployeeRebateFlag);
            Entity.Hash(ref hash, EmployeeLimitFlag);
            Entity.Hash(ref hash, EmployeeTotalFlag);
            Entity.Hash(ref hash, EmployeeSSPFlag);
            Entity.Hash(ref hash, EmployeeSMPFlag);
            Entity.Hash(ref hash, EmployeeSAPFlag);
            Entity.Hash(ref hash, EmployeeSPPFlag);
            Entity.Hash(ref hash, EmployeeReliefFlag);
            Entity.Hash(ref hash, SCONRef);
            Entity.Hash(ref hash, EmployerLowerEarnings);
            Entity.Hash(ref hash, EmployerUpperEarnings);
            Entity.Hash(ref hash, EmployeeLowerEarnings);
            Entity.Hash(ref hash, EmployeeUpperEarnings);
            Entity.Hash(ref hash, EmployerBandOption);
            Entity.Hash(ref hash, EmployeeBandOption);
            Entity.Hash(ref hash, PensionType);
            Entity.Hash(ref hash, ProviderName);
            Entity.Hash(ref hash, ProviderAddress1);
            Entity.Hash(ref hash, ProviderAddress2);
            Entity.Hash(ref hash, ProviderAddress3);
            Entity.Hash(ref hash, ProviderAddress4);
            Entity.Hash(ref hash, ProviderAddress5);
            Entity.Hash(ref hash, ProviderPostcode);
            Entity.Hash(ref hash, ProviderTelephone);
            Entity.Hash(ref hash, ProviderFax);
            Entity.Hash(ref hash, ProviderEmail);
            Entity.Hash(ref hash, ProviderContact);
            Entity.Hash(ref hash, ProviderSortCode);
            Entity.Hash(ref hash, ProviderAccNumber);
            Entity.Hash(ref hash, ProviderRollNumber);
            Entity.Hash(ref hash, ProviderAccType);
            Entity.Hash(ref hash, EmployeeMinimum);
            Entity.Hash(ref hash, EmployeeMaximum);
            Entity.Hash(ref hash, EmployerMinimum);
            Entity.Hash(ref hash, EmployerMaximum);
            Entity.Hash(ref hash, PaymentMethod);
            Entity.Hash(ref hash, ProvidersRef);
            Entity.Hash(ref hash, ProviderSchemeRef);
            Entity.Hash(ref hash, MinEmploymentPeriod);
            Entity.Hash(ref hash, AdministratorName);
            Entity.Hash(ref hash, AdministratorEMail);
            Entity.Hash(ref hash, AdministratorTelephone);
            Entity.Hash(ref hash, Type);
            Entity.Hash(ref hash, IsSalarySacrifice);
            Entity.Hash(ref hash, Override);
            Entity.Hash(ref hash, OverrideDescription);
            Entity.Hash(ref hash, EmployeeOverrideAmount);
            Entity.Hash(ref hash, EmployerOverrideAmount);
            Entity.Hash(ref hash, DeductDeferredAmounts);
            Entity.Hash(ref hash, DeferredEmployeeAmount);
            Entity.Hash(ref hash, DeferredEmployerAmount);
            // ContractuallyEnrolled is a plain bool, so it contributes its value even on a new
            // entity, where it is false.
            Entity.Hash(ref hash, ContractuallyEnrolled);
            Entity.Hash(ref hash, ActiveMembershipAchieved);
            Entity.Hash(ref hash, EmployerShPPFlag);
            Entity.Hash(ref hash, EmployeeShPPFlag);

            // The seed after every property has been folded into it.
            return hash;
        }

		#endregion
    }
}
