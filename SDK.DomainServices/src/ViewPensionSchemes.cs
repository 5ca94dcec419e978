/*
 * Describes a pension scheme row from the view_pensionschemes source. It holds employer and
 * employee contribution settings, earnings bands, limits, and provider and administrator contact
 * and bank details. The identifier has no key fields, so any two ViewPensionSchemesIdentifier
 * instances are equal and share one hash. The entity's first part supplies the IDomainEntity
 * identity, parent and validation members with a CompanyIdentifier parent. The second sets
 * defaults and lists the column-tagged properties with Clone and a field-based hash, and the last
 * attaches the table name and an empty metadata class. Validation checks the UID before deferring
 * to EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Unlike the Reference-based identifiers, this one carries no column properties, so it cannot
    /// tell two scheme rows apart by itself.
    /// </summary>
    public class ViewPensionSchemesIdentifier: IParentIdentifier
    {
        public string ProjectionType
        {
            get;
            set;
        }
        
        public Int32 ConcurrencyToken
        {
            get;
            set;
        }
        
        public Int32 AutoNumber { get { return -1; } set {} }
        
        /// <summary>
        /// With no key fields to copy, the clone is just a new empty instance; ProjectionType and
        /// ConcurrencyToken are not carried over.
        /// </summary>
        public virtual Object Clone()
        {
            return new ViewPensionSchemesIdentifier
            {
            };
        }
        
        /// <summary>
        /// Always returns 37, since no field is mixed in; every instance gets the same hash, which
        /// matches Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            return hash;
        }
        
        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
        
            return obj.GetHashCode();
        }
        
        /// <summary>
        /// Type alone decides equality. For example, two identifiers with different
        /// ConcurrencyToken values still compare equal, while null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
        
            if ((obj as ViewPensionSchemesIdentifier) == null)
                return false;
            
            return true;
        }
    }
    
    public partial class ViewPensionSchemesEntity: IDomainEntity
    {
        /// <summary>
        /// Both start non-null, so a new entity reports a UID and a parent before anything is
        /// assigned.
        /// </summary>
        private ViewPensionSchemesIdentifier uid = new ViewPensionSchemesIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();
        
        /// <summary>
        /// Exposes uid through the IIdentifier interface; callers needing the concrete key type
        /// must cast back to ViewPensionSchemesIdentifier.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            // A null value leaves UID null and makes Validate report it; a different IIdentifier
            // type throws InvalidCastException at the cast.
            set
            {
                this.uid = (ViewPensionSchemesIdentifier)value;
            }
        }
    
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            // Ignores the value passed in: it only recreates uid if that is null, and parent stays
            // the CompanyIdentifier from construction.
            set
            {
                if (this.uid == null)
                    this.uid = new ViewPensionSchemesIdentifier();
            }
        }
    
        /// <summary>
        /// Always true, matching the CompanyIdentifier given by Parent and ParentIdentityType.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }
    
        /// <summary>
        /// Reports the concrete key type, the same one the UID setter casts to, so a value of this
        /// type can always be assigned there.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewPensionSchemesIdentifier);
            }
        }
    
        /// <summary>
        /// Names CompanyIdentifier, the type of the parent field that the Parent getter returns.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }
        
        /// <summary>
        /// Lazy iterator: the UID check and EntityValidator run only as results are enumerated, and
        /// a null UID does not stop the other results from following.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // The message, member name, UID and Parent go into the result; UID is null in this
            // branch, so the result records a null identifier.
            if (UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            
            // Runs even after the UID result, so results from EntityValidator are reported
            // alongside it.
            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
    
    public partial class ViewPensionSchemesEntity
    {
        /// <summary>
        /// Amounts, earnings bands, limits and band options start at zero and booleans at false.
        /// Both contribution flags start as Fixed Amount and the provider account type as Bank
        /// Account. The remaining nullable flags and all other strings, including PensionType,
        /// start null.
        /// </summary>
        public ViewPensionSchemesEntity()
        {
                this.PensionReference = ((short)0);
                this.EmployerPercFixFlag = "Fixed Amount";
                this.EmployerPercFix = ((double)0);
                this.EmployerRebateFlag = false;
                this.EmployeePercFixFlag = "Fixed Amount";
                this.EmployeePercFix = ((double)0);
                this.EmployerLowerEarnings = ((double)0);
                this.EmployerUpperEarnings = ((double)0);
                this.EmployeeLowerEarnings = ((double)0);
                this.EmployeeUpperEarnings = ((double)0);
                this.EmployerBandOption = ((short)0);
                this.EmployeeBandOption = ((short)0);
                // ProviderAccType is the only provider string given a starting value.
                this.ProviderAccType = "Bank Account";
                this.EmployeeMinimum = ((double)0);
                this.EmployeeMaximum = ((double)0);
                this.EmployerMinimum = ((double)0);
                this.EmployerMaximum = ((double)0);
                this.MinEmploymentPeriod = ((short)0);
                this.QualifyingScheme = false;
                // Both booleans are set to false explicitly, the value a bool property would hold
                // anyway.
                this.UseQualifyingEarnings = false;
        }
        
        [AccessColumnSourceAttribute("PensionReference")]
        public virtual short PensionReference { get; set; }
        
        /// <summary>
        /// No default, so a new scheme has a null description.
        /// </summary>
        [AccessColumnSourceAttribute("PensionDescription")]
        public virtual string PensionDescription { get; set; }
        
        /// <summary>
        /// Declares a minimum length of one character; the Fixed Amount default gives a new
        /// instance a non-empty value.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerPercFixFlag")]
        [StringLength(-1, MinimumLength=1, ErrorMessage="")]
        public virtual string EmployerPercFixFlag { get; set; }
        
        /// <summary>
        /// Nullable double defaulted to zero, so it reads 0 rather than null on a new instance.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerPercFix")]
        public virtual Nullable<double> EmployerPercFix { get; set; }
        
        /// <summary>
        /// Unlike EmployeeRebateFlag, which is a nullable int, the employer side is a plain bool
        /// and so can never be null.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerRebateFlag")]
        public virtual bool EmployerRebateFlag { get; set; }
        
        /// <summary>
        /// This and the following employer flags are nullable ints with no constructor default, so
        /// they stay null until set; only the rebate flag above is a bool.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerLimitFlag")]
        public virtual Nullable<int> EmployerLimitFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerTotalFlag")]
        public virtual Nullable<int> EmployerTotalFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerSSPFlag")]
        public virtual Nullable<int> EmployerSSPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerSMPFlag")]
        public virtual Nullable<int> EmployerSMPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerSAPFlag")]
        public virtual Nullable<int> EmployerSAPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerSPPFlag")]
        public virtual Nullable<int> EmployerSPPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerShPPFlag")]
        public virtual Nullable<int> EmployerShPPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerReliefFlag")]
        public virtual Nullable<int> EmployerReliefFlag { get; set; }
        
        /// <summary>
        /// Same minimum-length rule as the employer flag, again defaulted to Fixed Amount.
        /// </summary>
        [AccessColumnSourceAttribute("EmployeePercFixFlag")]
        [StringLength(-1, MinimumLength=1, ErrorMessage="")]
        public virtual string EmployeePercFixFlag { get; set; }
        
        /// <summary>
        /// Defaults to zero, as EmployerPercFix does.
        /// </summary>
        [AccessColumnSourceAttribute("EmployeePercFix")]
        public virtual Nullable<double> EmployeePercFix { get; set; }
        
        /// <summary>
        /// A nullable int here, while its employer counterpart is a bool; Clone and GetHashCode
        /// copy and hash each as its own type.
        /// </summary>
        [AccessColumnSourceAttribute("EmployeeRebateFlag")]
        public virtual Nullable<int> EmployeeRebateFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeLimitFlag")]
        public virtual Nullable<int> EmployeeLimitFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeTotalFlag")]
        public virtual Nullable<int> EmployeeTotalFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeSSPFlag")]
        public virtual Nullable<int> EmployeeSSPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeSMPFlag")]
        public virtual Nullable<int> EmployeeSMPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeSAPFlag")]
        public virtual Nullable<int> EmployeeSAPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeSPPFlag")]
        public virtual Nullable<int> EmployeeSPPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeShPPFlag")]
        public virtual Nullable<int> EmployeeShPPFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeReliefFlag")]
        public virtual Nullable<int> EmployeeReliefFlag { get; set; }
        
        [AccessColumnSourceAttribute("SCONRef")]
        public virtual string SCONRef { get; set; }
        
        /// <summary>
        /// The four earnings limits default to zero in the constructor rather than null.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerLowerEarnings")]
        public virtual Nullable<double> EmployerLowerEarnings { get; set; }
        
        [AccessColumnSourceAttribute("EmployerUpperEarnings")]
        public virtual Nullable<double> EmployerUpperEarnings { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeLowerEarnings")]
        public virtual Nullable<double> EmployeeLowerEarnings { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeUpperEarnings")]
        public virtual Nullable<double> EmployeeUpperEarnings { get; set; }
        
        /// <summary>
        /// Band options are nullable shorts defaulted to zero, so they are non-null on a new
        /// instance until a caller sets null.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerBandOption")]
        public virtual Nullable<short> EmployerBandOption { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeBandOption")]
        public virtual Nullable<short> EmployeeBandOption { get; set; }
        
        /// <summary>
        /// Provider contact and bank fields are plain strings with no length attribute and no
        /// default, so each starts null except ProviderAccType.
        /// </summary>
        [AccessColumnSourceAttribute("ProviderName")]
        public virtual string ProviderName { get; set; }
        
        [AccessColumnSourceAttribute("ProviderAddress1")]
        public virtual string ProviderAddress1 { get; set; }
        
        [AccessColumnSourceAttribute("ProviderAddress2")]
        public virtual string ProviderAddress2 { get; set; }
        
        [AccessColumnSourceAttribute("ProviderAddress3")]
        public virtual string ProviderAddress3 { get; set; }
        
        [AccessColumnSourceAttribute("ProviderAddress4")]
        public virtual string ProviderAddress4 { get; set; }
        
        [AccessColumnSourceAttribute("ProviderAddress5")]
        public virtual string ProviderAddress5 { get; set; }
        
        [AccessColumnSourceAttribute("ProviderPostcode")]
        public virtual string ProviderPostcode { get; set; }
        
        [AccessColumnSourceAttribute("ProviderTelephone")]
        public virtual string ProviderTelephone { get; set; }
        
        [AccessColumnSourceAttribute("ProviderFax")]
        public virtual string ProviderFax { get; set; }
        
        [AccessColumnSourceAttribute("ProviderEmail")]
        public virtual string ProviderEmail { get; set; }
        
        [AccessColumnSourceAttribute("ProviderContact")]
        public virtual string ProviderContact { get; set; }
        
        [AccessColumnSourceAttribute("ProviderSortCode")]
        public virtual string ProviderSortCode { get; set; }
        
        [AccessColumnSourceAttribute("ProviderAccNumber")]
        public virtual string ProviderAccNumber { get; set; }
        
        [AccessColumnSourceAttribute("ProviderRollNumber")]
        public virtual string ProviderRollNumber { get; set; }
        
        /// <summary>
        /// Defaults to Bank Account in the constructor.
        /// </summary>
        [AccessColumnSourceAttribute("ProviderAccType")]
        public virtual string ProviderAccType { get; set; }
        
        /// <summary>
        /// The four minimum and maximum amounts start at zero.
        /// </summary>
        [AccessColumnSourceAttribute("EmployeeMinimum")]
        public virtual Nullable<double> EmployeeMinimum { get; set; }
        
        [AccessColumnSourceAttribute("EmployeeMaximum")]
        public virtual Nullable<double> EmployeeMaximum { get; set; }
        
        [AccessColumnSourceAttribute("EmployerMinimum")]
        public virtual Nullable<double> EmployerMinimum { get; set; }
        
        [AccessColumnSourceAttribute("EmployerMaximum")]
        public virtual Nullable<double> EmployerMaximum { get; set; }
        
        /// <summary>
        /// PaymentMethod, ProvidersRef and SchemeRef have no defaults and no length rule, so each
        /// may stay null.
        /// </summary>
        [AccessColumnSourceAttribute("PaymentMethod")]
        public virtual string PaymentMethod { get; set; }
        
        [AccessColumnSourceAttribute("ProvidersRef")]
        public virtual string ProvidersRef { get; set; }
        
        [AccessColumnSourceAttribute("SchemeRef")]
        public virtual string SchemeRef { get; set; }
        
        /// <summary>
        /// A nullable short that starts at zero rather than null.
        /// </summary>
        [AccessColumnSourceAttribute("MinEmploymentPeriod")]
        public virtual Nullable<short> MinEmploymentPeriod { get; set; }
        
        /// <summary>
        /// The administrator name, email and telephone are free strings with no default, starting
        /// null.
        /// </summary>
        [AccessColumnSourceAttribute("AdministratorName")]
        public virtual string AdministratorName { get; set; }
        
        [AccessColumnSourceAttribute("AdministratorEMail")]
        public virtual string AdministratorEMail { get; set; }
        
        [AccessColumnSourceAttribute("AdministratorTelephone")]
        public virtual string AdministratorTelephone { get; set; }
        
        /// <summary>
        /// Carries the one-character minimum like the contribution flags, but the constructor sets
        /// no default, so it starts null.
        /// </summary>
        [AccessColumnSourceAttribute("PensionType")]
        [StringLength(-1, MinimumLength=1, ErrorMessage="")]
        public virtual string PensionType { get; set; }
        
        /// <summary>
        /// A nullable int, while QualifyingScheme and UseQualifyingEarnings below are bools
        /// defaulted to false.
        /// </summary>
        [AccessColumnSourceAttribute("IsSalarySacrifice")]
        public virtual Nullable<int> IsSalarySacrifice { get; set; }
        
        /// <summary>
        /// Bool defaulted to false, so QualifyingScheme is false on a new instance until set.
        /// </summary>
        [AccessColumnSourceAttribute("QualifyingScheme")]
        public virtual bool QualifyingScheme { get; set; }
        
        /// <summary>
        /// Also false by default, like the property of the same name on the pending scheme details
        /// entity.
        /// </summary>
        [AccessColumnSourceAttribute("UseQualifyingEarnings")]
        public virtual bool UseQualifyingEarnings { get; set; }
        
        /// <summary>
        /// Nullable int with no default, so null on a new instance.
        /// </summary>
        [AccessColumnSourceAttribute("AEProvider")]
        public virtual Nullable<int> AEProvider { get; set; }
        
        /// <summary>
        /// Copies each column property by assignment; the new object keeps its own freshly
        /// initialized uid and parent, so UID and Parent are not carried across.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewPensionSchemesEntity
            {
                PensionReference = this.PensionReference, 
                PensionDescription = this.PensionDescription, 
                EmployerPercFixFlag = this.EmployerPercFixFlag, 
                EmployerPercFix = this.EmployerPercFix, 
                EmployerRebateFlag = this.EmployerRebateFlag, 
                EmployerLimitFlag = this.EmployerLimitFlag, 
                EmployerTotalFlag = this.EmployerTotalFlag, 
                EmployerSSPFlag = this.EmployerSSPFlag, 
                EmployerSMPFlag = this.EmployerSMPFlag, 
                EmployerSAPFlag = this.EmployerSAPFlag, 
                EmployerSPPFlag = this.EmployerSPPFlag, 
                EmployerShPPFlag = this.EmployerShPPFlag, 
                EmployerReliefFlag = this.EmployerReliefFlag, 
                EmployeePercFixFlag = this.EmployeePercFixFlag, 
                EmployeePercFix = this.EmployeePercFix, 
                EmployeeRebateFlag = this.EmployeeRebateFlag, 
                EmployeeLimitFlag = this.EmployeeLimitFlag, 
                EmployeeTotalFlag = this.EmployeeTotalFlag, 
                EmployeeSSPFlag = this.EmployeeSSPFlag, 
                EmployeeSMPFlag = this.EmployeeSMPFlag, 
                EmployeeSAPFlag = this.EmployeeSAPFlag, 
                EmployeeSPPFlag = this.EmployeeSPPFlag, 
                EmployeeShPPFlag = this.EmployeeShPPFlag, 
                EmployeeReliefFlag = this.EmployeeReliefFlag, 
                SCONRef = this.SCONRef, 
                EmployerLowerEarnings = this.EmployerLowerEarnings, 
                EmployerUpperEarnings = this.EmployerUpperEarnings, 
                EmployeeLowerEarnings = this.EmployeeLowerEarnings, 
                EmployeeUpperEarnings = this.EmployeeUpperEarnings, 
                EmployerBandOption = this.EmployerBandOption, 
                EmployeeBandOption = this.EmployeeBandOption, 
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
                SchemeRef = this.SchemeRef, 
                MinEmploymentPeriod = this.MinEmploymentPeriod, 
                AdministratorName = this.AdministratorName, 
                AdministratorEMail = this.AdministratorEMail, 
                AdministratorTelephone = this.AdministratorTelephone, 
                PensionType = this.PensionType, 
                IsSalarySacrifice = this.IsSalarySacrifice, 
                QualifyingScheme = this.QualifyingScheme, 
                UseQualifyingEarnings = this.UseQualifyingEarnings, 
                AEProvider = this.AEProvider
            };
        }
        
        /// <summary>
        /// Mixes every column property into the accumulator in declaration order; uid and parent
        /// are left out, so the identifiers have no effect on the result.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed value for the accumulator, which Entity.Hash receives by reference and updates
            // once per property.
            int hash = 37;
            Entity.Hash(ref hash, this.PensionReference);
            Entity.Hash(ref hash, this.PensionDescription);
            Entity.Hash(ref hash, this.EmployerPercFixFlag);
            Entity.Hash(ref hash, this.EmployerPercFix);
            Entity.Hash(ref hash, this.EmployerRebateFlag);
            Entity.Hash(ref hash, this.EmployerLimitFlag);
            Entity.Hash(ref hash, this.EmployerTotalFlag);
            Entity.Hash(ref hash, this.EmployerSSPFlag);
            Entity.Hash(ref hash, this.EmployerSMPFlag);
            Entity.Hash(ref hash, this.EmployerSAPFlag);
            Entity.Hash(ref hash, this.EmployerSPPFlag);
            Entity.Hash(ref hash, this.EmployerShPPFlag);
            Entity.Hash(ref hash, this.EmployerReliefFlag);
            Entity.Hash(ref hash, this.EmployeePercFixFlag);
            Entity.Hash(ref hash, this.EmployeePercFix);
            Entity.Hash(ref hash, this.EmployeeRebateFlag);
            Entity.Hash(ref hash, this.EmployeeLimitFlag);
            Entity.Hash(ref hash, this.EmployeeTotalFlag);
            Entity.Hash(ref hash, this.EmployeeSSPFlag);
            Entity.Hash(ref hash, this.EmployeeSMPFlag);
            Entity.Hash(ref hash, this.EmployeeSAPFlag);
            Entity.Hash(ref hash, this.EmployeeSPPFlag);
            Entity.Hash(ref hash, this.EmployeeShPPFlag);
            Entity.Hash(ref hash, this.EmployeeReliefFlag);
            Entity.Hash(ref hash, this.SCONRef);
            Entity.Hash(ref hash, this.EmployerLowerEarnings);
            Entity.Hash(ref hash, this.EmployerUpperEarnings);
            Entity.Hash(ref hash, this.EmployeeLowerEarnings);
            Entity.Hash(ref hash, this.EmployeeUpperEarnings);
            Entity.Hash(ref hash, this.EmployerBandOption);
            Entity.Hash(ref hash, this.EmployeeBandOption);
            Entity.Hash(ref hash, this.ProviderName);
            Entity.Hash(ref hash, this.ProviderAddress1);
            Entity.Hash(ref hash, this.ProviderAddress2);
            Entity.Hash(ref hash, this.ProviderAddress3);
            Entity.Hash(ref hash, this.ProviderAddress4);
            Entity.Hash(ref hash, this.ProviderAddress5);
            Entity.Hash(ref hash, this.ProviderPostcode);
            Entity.Hash(ref hash, this.ProviderTelephone);
            Entity.Hash(ref hash, this.ProviderFax);
            Entity.Hash(ref hash, this.ProviderEmail);
            Entity.Hash(ref hash, this.ProviderContact);
            Entity.Hash(ref hash, this.ProviderSortCode);
            Entity.Hash(ref hash, this.ProviderAccNumber);
            Entity.Hash(ref hash, this.ProviderRollNumber);
            Entity.Hash(ref hash, this.ProviderAccType);
            Entity.Hash(ref hash, this.EmployeeMinimum);
            Entity.Hash(ref hash, this.EmployeeMaximum);
            Entity.Hash(ref hash, this.EmployerMinimum);
            Entity.Hash(ref hash, this.EmployerMaximum);
            Entity.Hash(ref hash, this.PaymentMethod);
            Entity.Hash(ref hash, this.ProvidersRef);
            Entity.Hash(ref hash, this.SchemeRef);
            Entity.Hash(ref hash, this.MinEmploymentPeriod);
            Entity.Hash(ref hash, this.AdministratorName);
            Entity.Hash(ref hash, this.AdministratorEMail);
            Entity.Hash(ref hash, this.AdministratorTelephone);
            Entity.Hash(ref hash, this.PensionType);
            Entity.Hash(ref hash, this.IsSalarySacrifice);
            Entity.Hash(ref hash, this.QualifyingScheme);
            Entity.Hash(ref hash, this.UseQualifyingEarnings);
            // Last property folded in; a new column has to be added here and in Clone, or copies
            // and hashes will leave it out.
            Entity.Hash(ref hash, this.AEProvider);
            return hash;
        }
    }
    
    /// <summary>
    /// Empty, so MetadataTypeAttribute points at a class that contributes no attributes.
    /// </summary>
    public class ViewPensionSchemesEntityMetadata
    {
        public ViewPensionSchemesEntityMetadata()
        {
        }
    }
    
    [MetadataTypeAttribute(typeof(ViewPensionSchemesEntityMetadata))]
    [AccessTableSourceAttribute("view_pensionschemes")]
    public partial class ViewPensionSchemesEntity
    {
    }
}
