/*
 * Defines two row entities, ViewP11Entity and ViewP11HeadingEntity, whose nullable properties are
 * tagged with AccessColumnSource names and whose classes name a source through AccessTableSource.
 * Each entity is keyed by its own identifier class, which holds one int Reference, and each
 * reports a CompanyIdentifier parent. A new entity starts with zeroed numeric columns and a fresh
 * identifier. Validate yields a result when UID is null and then passes on whatever
 * EntityValidator returns. Clone copies every column but not the identity, and GetHashCode folds
 * every column through Entity.Hash. The identifiers compare, hash and clone by Reference alone,
 * and the empty metadata classes give the MetadataType attributes a class to point at.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

/***********************************************************
 * Warning!  This is a generated class - DO NOT MODIFY!!!  *
 ***********************************************************/
namespace SDK.DomainServices
{
	/// <summary>
	/// The class attributes name the source view_p11 and the buddy class ViewP11EntityMetadata.
	/// Each property below pairs a nullable value with an AccessColumnSource name equal to the
	/// property name.
	/// </summary>
	[global::SDK.DomainServices.AccessTableSource("view_p11")]
	[global::System.ComponentModel.DataAnnotations.MetadataType(typeof(ViewP11EntityMetadata))]
    public class ViewP11Entity : IDomainEntity
    {
		/// <summary>
		/// Starts as an identifier whose Reference is the int default 0, so a new entity has a
		/// non-null UID until null is assigned. Clone depends on this, because it never copies the
		/// UID and the copy keeps this fresh key.
		/// </summary>
		private ViewP11Identifier uid = new ViewP11Identifier();
	    /// <summary>
	    /// Exposes the key through the IIdentifier interface, but the backing field is typed
	    /// ViewP11Identifier, so only that type can be stored.
	    /// </summary>
	    public virtual IIdentifier UID
	    {
		    get
		    {
				// Both branches return the same field, so the getter hands back uid as it is,
				// including null after a null assignment.
				if (uid != null)
				{
					return this.uid;
				}
				else
				{
					return uid;
				}
		    }
		    set
		    {
				// The cast throws InvalidCastException for any IIdentifier that is not a
				// ViewP11Identifier or a subclass of it. A null value passes the cast and leaves
				// uid null, which Validate then reports.
				uid = (ViewP11Identifier)value;
		    }
	    }
		
		/// <summary>
		/// Nothing in this class reassigns this field, so Parent always returns the
		/// CompanyIdentifier instance created here.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			set
			{
				// The incoming value is not stored. The setter only puts back a fresh identifier,
				// with Reference 0, when UID has been set to null.
				if (this.UID == null)
					uid = new ViewP11Identifier();
				
			}
		}

		/// <summary>
		/// Always true, which agrees with the parent field that is set to a non-null value when the
		/// entity is created.
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// Returns the concrete key type that the uid field holds, which is also the only type the
        /// UID setter accepts.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewP11Identifier);
            }
        }
		
		/// <summary>
		/// Returns the type of the parent field, so it agrees with the object that Parent returns.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}
		

        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated, and each
        /// enumeration runs the checks again. A null UID yields one result and enumeration then
        /// goes on into EntityValidator's results instead of stopping, so one entity can produce
        /// several results.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			
						
			if (this.UID == null)
			{
				// UID is null at this point, so the result carries a null UID together with the
				// message, the member name and the Parent identifier.
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			
			// The foreach casts each element to ValidationResult. An element of any other
			// IValidationResult type would throw InvalidCastException here, partway through
			// enumeration.
			foreach (ValidationResult result in EntityValidator.Validate<ViewP11Entity>(this, validationContext))
				yield return result;
        }

		// Default Constructor
		public ViewP11Entity() : base()
		{
					// Numeric columns start at zero rather than null, so a fresh entity hashes and
					// clones with zeros in them. The string columns and StudentLoanFlag are not
					// assigned here and stay null. The int literal 0 converts implicitly to the
					// Int16? properties.
					this.Section						= 0;
				this.SortIndex						= 0;
				// The cast only gives the literal the double type of the Double? properties, so
				// the stored value is 0.0.
				this.StandardEarnings						= (double)0;
				this.TotalContributions						= (double)0;
				this.EmployeesContribution						= (double)0;
				this.ContractedOutEarnings						= (double)0;
				this.ContractedOutContribution						= (double)0;
				this.SSPPaid						= (double)0;
				this.SMPPaid						= (double)0;
				this.Pay						= (double)0;
				this.TotalPay						= (double)0;
				this.FreePay						= (double)0;
				this.AddPayTD						= (double)0;
				this.TaxablePay						= (double)0;
				this.TotalTaxDue						= (double)0;
				this.TaxDue						= (double)0;
				this.RegLimit						= (double)0;
				this.TaxDeducted						= (double)0;
				this.TaxNotDeducted						= (double)0;
				this.NIStandardEarnings						= (double)0;
				this.NITotalContributions						= (double)0;
				this.NIEmployeesContribution						= (double)0;
				this.NIContractedOutEarnings						= (double)0;
				this.NIContractedOutContribution						= (double)0;
				this.EmployerRebate						= (double)0;
				this.EarningsToLEL						= (double)0;
				this.EarningsToUAP						= (double)0;
				this.EarningsToUEL						= (double)0;
				this.NIEmployerRebate						= (double)0;
				this.NIEarningsToLEL						= (double)0;
				this.NIEarningsToUAP						= (double)0;
				this.NIEarningsToUEL						= (double)0;
				this.EmployeeRebate						= (double)0;
				this.EarningsToEeET						= (double)0;
				this.EarningsToErET						= (double)0;
				this.NIEmployeeRebate						= (double)0;
				this.NIEarningsToEeET						= (double)0;
				this.NIEarningsToErET						= (double)0;
				this.StudentLoan						= (double)0;
				this.StudentLoanTD						= (double)0;
				this.PostgraduateLoan						= (double)0;
				this.PostgraduateLoanTD						= (double)0;
				this.TaxCredit						= (double)0;
				this.TaxCreditTD						= (double)0;
				this.EarningsToET						= (double)0;
				this.NIEarningsToET						= (double)0;
				this.SAPPaid						= (double)0;
				this.SPPPaid						= (double)0;
				this.ShPPPaid						= (double)0;

		}

		
		/// <summary>
		/// Section and SortIndex are Int16?, so any value assigned to them must fit in -32768 to
		/// 32767.
		/// </summary>
		[AccessColumnSource("Section")]
		public virtual System.Int16? Section { get; set; }
		
		[AccessColumnSource("SortIndex")]
		public virtual System.Int16? SortIndex { get; set; }
		
		[AccessColumnSource("StandardEarnings")]
		public virtual System.Double? StandardEarnings { get; set; }
		
		[AccessColumnSource("TotalContributions")]
		public virtual System.Double? TotalContributions { get; set; }
		
		[AccessColumnSource("EmployeesContribution")]
		public virtual System.Double? EmployeesContribution { get; set; }
		
		[AccessColumnSource("ContractedOutEarnings")]
		public virtual System.Double? ContractedOutEarnings { get; set; }
		
		[AccessColumnSource("ContractedOutContribution")]
		public virtual System.Double? ContractedOutContribution { get; set; }
		
		[AccessColumnSource("SSPPaid")]
		public virtual System.Double? SSPPaid { get; set; }
		
		[AccessColumnSource("SMPPaid")]
		public virtual System.Double? SMPPaid { get; set; }
		
		/// <summary>
		/// TaxWeek is held as a string, not a number, so the constructor's zeroing skips it and it
		/// stays null on a new entity.
		/// </summary>
		[AccessColumnSource("TaxWeek")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String TaxWeek { get; set; }
		
		[AccessColumnSource("Pay")]
		public virtual System.Double? Pay { get; set; }
		
		[AccessColumnSource("TotalPay")]
		public virtual System.Double? TotalPay { get; set; }
		
		[AccessColumnSource("FreePay")]
		public virtual System.Double? FreePay { get; set; }
		
		[AccessColumnSource("AddPayTD")]
		public virtual System.Double? AddPayTD { get; set; }
		
		[AccessColumnSource("TaxablePay")]
		public virtual System.Double? TaxablePay { get; set; }
		
		[AccessColumnSource("TotalTaxDue")]
		public virtual System.Double? TotalTaxDue { get; set; }
		
		[AccessColumnSource("TaxDue")]
		public virtual System.Double? TaxDue { get; set; }
		
		[AccessColumnSource("RegLimit")]
		public virtual System.Double? RegLimit { get; set; }
		
		[AccessColumnSource("TaxDeducted")]
		public virtual System.Double? TaxDeducted { get; set; }
		
		[AccessColumnSource("TaxNotDeducted")]
		public virtual System.Double? TaxNotDeducted { get; set; }
		
		[AccessColumnSource("NICategory")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String NICategory { get; set; }
		
		[AccessColumnSource("NIStandardEarnings")]
		public virtual System.Double? NIStandardEarnings { get; set; }
		
		[AccessColumnSource("NITotalContributions")]
		public virtual System.Double? NITotalContributions { get; set; }
		
		[AccessColumnSource("NIEmployeesContribution")]
		public virtual System.Double? NIEmployeesContribution { get; set; }
		
		[AccessColumnSource("NIContractedOutEarnings")]
		public virtual System.Double? NIContractedOutEarnings { get; set; }
		
		[AccessColumnSource("NIContractedOutContribution")]
		public virtual System.Double? NIContractedOutContribution { get; set; }
		
		[AccessColumnSource("NISconRef")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String NISconRef { get; set; }
		
		/// <summary>
		/// OnHoliday is a string column and not a bool, so whatever text the source holds is kept
		/// as it is.
		/// </summary>
		[AccessColumnSource("OnHoliday")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String OnHoliday { get; set; }
		
		[AccessColumnSource("EmployerRebate")]
		public virtual System.Double? EmployerRebate { get; set; }
		
		[AccessColumnSource("EarningsToLEL")]
		public virtual System.Double? EarningsToLEL { get; set; }
		
		[AccessColumnSource("EarningsToUAP")]
		public virtual System.Double? EarningsToUAP { get; set; }
		
		[AccessColumnSource("EarningsToUEL")]
		public virtual System.Double? EarningsToUEL { get; set; }
		
		[AccessColumnSource("NIEmployerRebate")]
		public virtual System.Double? NIEmployerRebate { get; set; }
		
		[AccessColumnSource("NIEarningsToLEL")]
		public virtual System.Double? NIEarningsToLEL { get; set; }
		
		[AccessColumnSource("NIEarningsToUAP")]
		public virtual System.Double? NIEarningsToUAP { get; set; }
		
		[AccessColumnSource("NIEarningsToUEL")]
		public virtual System.Double? NIEarningsToUEL { get; set; }
		
		[AccessColumnSource("EmployeeRebate")]
		public virtual System.Double? EmployeeRebate { get; set; }
		
		[AccessColumnSource("EarningsToEeET")]
		public virtual System.Double? EarningsToEeET { get; set; }
		
		[AccessColumnSource("EarningsToErET")]
		public virtual System.Double? EarningsToErET { get; set; }
		
		[AccessColumnSource("NIEmployeeRebate")]
		public virtual System.Double? NIEmployeeRebate { get; set; }
		
		[AccessColumnSource("NIEarningsToEeET")]
		public virtual System.Double? NIEarningsToEeET { get; set; }
		
		[AccessColumnSource("NIEarningsToErET")]
		public virtual System.Double? NIEarningsToErET { get; set; }
		
		[AccessColumnSource("StudentLoan")]
		public virtual System.Double? StudentLoan { get; set; }
		
		[AccessColumnSource("StudentLoanTD")]
		public virtual System.Double? StudentLoanTD { get; set; }
		
		[AccessColumnSource("PostgraduateLoan")]
		public virtual System.Double? PostgraduateLoan { get; set; }
		
		[AccessColumnSource("PostgraduateLoanTD")]
		public virtual System.Double? PostgraduateLoanTD { get; set; }
		
		/// <summary>
		/// StudentLoanFlag is the only Int32? column and the only numeric column the constructor
		/// leaves null.
		/// </summary>
		[AccessColumnSource("StudentLoanFlag")]
		public virtual System.Int32? StudentLoanFlag { get; set; }
		
		[AccessColumnSource("TaxCredit")]
		public virtual System.Double? TaxCredit { get; set; }
		
		[AccessColumnSource("TaxCreditTD")]
		public virtual System.Double? TaxCreditTD { get; set; }
		
		[AccessColumnSource("EarningsToET")]
		public virtual System.Double? EarningsToET { get; set; }
		
		[AccessColumnSource("NIEarningsToET")]
		public virtual System.Double? NIEarningsToET { get; set; }
		
		/// <summary>
		/// ManualNI is the one string column in this entity without a StringLength annotation, so
		/// no length rule is attached to it.
		/// </summary>
		[AccessColumnSource("ManualNI")]
		public virtual System.String ManualNI { get; set; }
		
		[AccessColumnSource("SAPPaid")]
		public virtual System.Double? SAPPaid { get; set; }
		
		[AccessColumnSource("SPPPaid")]
		public virtual System.Double? SPPPaid { get; set; }
		
		[AccessColumnSource("ShPPPaid")]
		public virtual System.Double? ShPPPaid { get; set; }

		 /// <summary>
		 /// Builds the copy through the default constructor and then overwrites every column, so a
		 /// column that is null here is null in the copy despite the constructor's zeros. UID and
		 /// Parent are not copied: the copy keeps the fresh identifier (Reference 0) and
		 /// CompanyIdentifier from its own field initialisers. The columns are nullable values and
		 /// immutable strings, so the copy shares no mutable column state with the source.
		 /// </summary>
		 public virtual object Clone()
        { 
            return new ViewP11Entity()
            {
                Section = this.Section,									   
                SortIndex = this.SortIndex,									   
                StandardEarnings = this.StandardEarnings,									   
                TotalContributions = this.TotalContributions,									   
                EmployeesContribution = this.EmployeesContribution,									   
                ContractedOutEarnings = this.ContractedOutEarnings,									   
                ContractedOutContribution = this.ContractedOutContribution,									   
                SSPPaid = this.SSPPaid,									   
                SMPPaid = this.SMPPaid,									   
                TaxWeek = this.TaxWeek,									   
                Pay = this.Pay,									   
                TotalPay = this.TotalPay,									   
                FreePay = this.FreePay,									   
                AddPayTD = this.AddPayTD,									   
                TaxablePay = this.TaxablePay,									   
                TotalTaxDue = this.TotalTaxDue,									   
                TaxDue = this.TaxDue,									   
                RegLimit = this.RegLimit,									   
                TaxDeducted = this.TaxDeducted,									   
                TaxNotDeducted = this.TaxNotDeducted,									   
                NICategory = this.NICategory,									   
                NIStandardEarnings = this.NIStandardEarnings,									   
                NITotalContributions = this.NITotalContributions,									   
                NIEmployeesContribution = this.NIEmployeesContribution,									   
                NIContractedOutEarnings = this.NIContractedOutEarnings,									   
                NIContractedOutContribution = this.NIContractedOutContribution,									   
                NISconRef = this.NISconRef,									   
                OnHoliday = this.OnHoliday,									   
                EmployerRebate = this.EmployerRebate,									   
                EarningsToLEL = this.EarningsToLEL,									   
                EarningsToUAP = this.EarningsToUAP,									   
                EarningsToUEL = this.EarningsToUEL,									   
                NIEmployerRebate = this.NIEmployerRebate,									   
                NIEarningsToLEL = this.NIEarningsToLEL,									   
                NIEarningsToUAP = this.NIEarningsToUAP,									   
                NIEarningsToUEL = this.NIEarningsToUEL,									   
                EmployeeRebate = this.EmployeeRebate,									   
                EarningsToEeET = this.EarningsToEeET,									   
                EarningsToErET = this.EarningsToErET,									   
                NIEmployeeRebate = this.NIEmployeeRebate,									   
                NIEarningsToEeET = this.NIEarningsToEeET,									   
                NIEarningsToErET = this.NIEarningsToErET,									   
                StudentLoan = this.StudentLoan,									   
                StudentLoanTD = this.StudentLoanTD,									   
                PostgraduateLoan = this.PostgraduateLoan,									   
                PostgraduateLoanTD = this.PostgraduateLoanTD,									   
                StudentLoanFlag = this.StudentLoanFlag,									   
                TaxCredit = this.TaxCredit,									   
                TaxCreditTD = this.TaxCreditTD,									   
                EarningsToET = this.EarningsToET,									   
                NIEarningsToET = this.NIEarningsToET,									   
                ManualNI = this.ManualNI,									   
                SAPPaid = this.SAPPaid,									   
                SPPPaid = this.SPPPaid,									   
                ShPPPaid = this.ShPPPaid									   
            };
        }

        /// <summary>
        /// Seeds the hash with 37 and passes it by reference through Entity.Hash once per column,
        /// and the result is worked out again from the current values on every call. UID is not
        /// included, so entities with different Reference values but equal columns hash alike.
        /// Equals is not overridden here, so such entities still compare unequal unless they are
        /// the same instance.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

                        Entity.Hash(ref hash, this.Section);						Entity.Hash(ref hash, this.SortIndex);						Entity.Hash(ref hash, this.StandardEarnings);						Entity.Hash(ref hash, this.TotalContributions);						Entity.Hash(ref hash, this.EmployeesContribution);						Entity.Hash(ref hash, this.ContractedOutEarnings);						Entity.Hash(ref hash, this.ContractedOutContribution);						Entity.Hash(ref hash, this.SSPPaid);						Entity.Hash(ref hash, this.SMPPaid);						Entity.Hash(ref hash, this.TaxWeek);						Entity.Hash(ref hash, this.Pay);						Entity.Hash(ref hash, this.TotalPay);						Entity.Hash(ref hash, this.FreePay);						Entity.Hash(ref hash, this.AddPayTD);						Entity.Hash(ref hash, this.TaxablePay);						Entity.Hash(ref hash, this.TotalTaxDue);						Entity.Hash(ref hash, this.TaxDue);						Entity.Hash(ref hash, this.RegLimit);						Entity.Hash(ref hash, this.TaxDeducted);						Entity.Hash(ref hash, this.TaxNotDeducted);						Entity.Hash(ref hash, this.NICategory);						Entity.Hash(ref hash, this.NIStandardEarnings);						Entity.Hash(ref hash, this.NITotalContributions);						Entity.Hash(ref hash, this.NIEmployeesContribution);						Entity.Hash(ref hash, this.NIContractedOutEarnings);						Entity.Hash(ref hash, this.NIContractedOutContribution);						Entity.Hash(ref hash, this.NISconRef);						Entity.Hash(ref hash, this.OnHoliday);						Entity.Hash(ref hash, this.EmployerRebate);						Entity.Hash(ref hash, this.EarningsToLEL);						Entity.Hash(ref hash, this.EarningsToUAP);						Entity.Hash(ref hash, this.EarningsToUEL);						Entity.Hash(ref hash, this.NIEmployerRebate);						Entity.Hash(ref hash, this.NIEarningsToLEL);						Entity.Hash(ref hash, this.NIEarningsToUAP);						Entity.Hash(ref hash, this.NIEarningsToUEL);						Entity.Hash(ref hash, this.EmployeeRebate);						Entity.Hash(ref hash, this.EarningsToEeET);						Entity.Hash(ref hash, this.EarningsToErET);						Entity.Hash(ref hash, this.NIEmployeeRebate);						Entity.Hash(ref hash, this.NIEarningsToEeET);						Entity.Hash(ref hash, this.NIEarningsToErET);						Entity.Hash(ref hash, this.StudentLoan);						Entity.Hash(ref hash, this.StudentLoanTD);						Entity.Hash(ref hash, this.PostgraduateLoan);						Entity.Hash(ref hash, this.PostgraduateLoanTD);						Entity.Hash(ref hash, this.StudentLoanFlag);						Entity.Hash(ref hash, this.TaxCredit);						Entity.Hash(ref hash, this.TaxCreditTD);						Entity.Hash(ref hash, this.EarningsToET);						Entity.Hash(ref hash, this.NIEarningsToET);						Entity.Hash(ref hash, this.ManualNI);						Entity.Hash(ref hash, this.SAPPaid);						Entity.Hash(ref hash, this.SPPPaid);						Entity.Hash(ref hash, this.ShPPPaid);						
			
			return hash;
        }



    }
}

namespace SDK.DomainServices
{
    
    /// <summary>Represents the unique key for the P11 table or view.</summary>
	public class ViewP11Identifier : IParentIdentifier
	{

    
		/// <summary>Projection type value.</summary>
		/// <value>The Projection Type value of the current instance.</value>
		public string ProjectionType { get; set; }
		
		/// <summary>
		/// ConcurrencyToken and ProjectionType are plain storage: Clone, GetHashCode and Equals all
		/// ignore them, so identity rests on Reference alone.
		/// </summary>
		public int ConcurrencyToken { get; set; }


		/// <summary>
		/// Reference is the only key column and the only value Clone copies. A newly constructed
		/// entity's identifier holds its int default of 0.
		/// </summary>
		[AccessColumnSource("Reference")]
		public int Reference { get; set;  }
		
        /// <summary>
        /// Always reads as -1, because the setter throws away whatever is assigned.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return -1;
            }
            set
            {
                
            }
        }

		/// <summary>
		/// The copy receives only Reference, so its ProjectionType is null and its ConcurrencyToken
		/// is 0. Example: cloning Reference 42 with ConcurrencyToken 7 gives Reference 42 with
		/// ConcurrencyToken 0, and the copy still Equals the source.
		/// </summary>
		public virtual object Clone()
        {
			return new ViewP11Identifier()
			{
				Reference = this.Reference
			};
        }

		/// <summary>
		/// Hashes Reference alone, which matches Equals, so equal identifiers always hash equally.
		/// Example: two identifiers with Reference 42 but different ConcurrencyToken values give
		/// the same hash and compare equal.
		/// </summary>
		public override int GetHashCode()
        {
			int hash = 37;

			Entity.Hash(ref hash, this.Reference);
            return hash;
        }

        // Helper method
        private int Hash(object obj)
        {
            if (null == obj)
                return 0;

            return obj.GetHashCode();
        }
		
		/// <summary>Determines whether two identifiers are equal.</summary>
		/// <param name="obj">The identifier to compare to the current instance.</param>
		/// <returns>true if the object is an identifier equivalent to the current instance.</returns>
		/// <remarks>The Equals method of an identifier can't determine if any other instances are the same entity.</remarks>
		public override bool Equals(object obj)
        {
			
            // Check for null values and compare run-time types.
            if (obj == null)
                return false;
			
			// The as operator yields null for any object that is not a ViewP11Identifier or a
			// subclass of it, so comparing with another identifier type returns false instead of
			// throwing.
			ViewP11Identifier id = obj as ViewP11Identifier;

			if (id == null)
				return false;
				
			// Plain int equality on Reference decides the result. ProjectionType and
			// ConcurrencyToken play no part, as in GetHashCode.
			if (!Reference.Equals(id.Reference))
				return false;

			return true;
        }
        
        
 }
 }
 

namespace SDK.DomainServices
{
    /// <summary>
    /// Has no members or attributes, so pointing ViewP11HeadingEntity's MetadataType at it adds no
    /// annotations to that entity's properties.
    /// </summary>
    public class ViewP11HeadingEntityMetadata
    {
    }
}
 

namespace SDK.DomainServices
{
    
    /// <summary>
    /// Has the same structure as ViewP11Entity but names the source view_p11heading, is keyed by
    /// ViewP11HeadingIdentifier and has its own set of columns.
    /// </summary>
    [AccessTableSource("view_p11heading")]
	[global::System.ComponentModel.DataAnnotations.MetadataType(typeof(ViewP11HeadingEntityMetadata))]
    public class ViewP11HeadingEntity : IDomainEntity
    {
		/// <summary>
		/// A fresh identifier with Reference 0, so UID is non-null from construction and also in
		/// every clone, since Clone does not copy it.
		/// </summary>
		private ViewP11HeadingIdentifier uid = new ViewP11HeadingIdentifier();
	    public virtual IIdentifier UID
	    {
		    get
		    {
				// Both branches return the field, so a null uid comes back as null.
				if (uid != null)
				{
					return this.uid;
				}
				else
				{
					return uid;
				}
		    }
		    set
		    {
				// Any IIdentifier other than a ViewP11HeadingIdentifier makes this cast throw
				// InvalidCastException, while null is accepted and stored.
				uid = (ViewP11HeadingIdentifier)value;
		    }
	    }
		
		/// <summary>
		/// Never reassigned in this class, so Parent returns the same CompanyIdentifier for the
		/// life of the entity.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			set
			{
				// Ignores the assigned value and only replaces a null UID with a new identifier
				// whose Reference is 0.
				if (this.UID == null)
					uid = new ViewP11HeadingIdentifier();
				
			}
		}

		/// <summary>
		/// Fixed at true, which agrees with the non-null parent field.
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// Names ViewP11HeadingIdentifier, the only type the UID setter's cast accepts.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewP11HeadingIdentifier);
            }
        }
		
		/// <summary>
		/// Names CompanyIdentifier, the type of the instance that Parent returns.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}
		

        /// <summary>
        /// Runs lazily like ViewP11Entity.Validate: a null UID yields one result and
        /// EntityValidator's results follow in the same enumeration.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			
						
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			
			// The loop variable's ValidationResult type forces a cast on every element, so any
			// other result type throws at this point.
			foreach (ValidationResult result in EntityValidator.Validate<ViewP11HeadingEntity>(this, validationContext))
				yield return result;
        }

		// Default Constructor
		public ViewP11HeadingEntity() : base()
		{
				// Sets the five Int16? columns and the four TCDailyRate columns to zero. The five
				// tax code strings and the eight TCStartDate and TCStopDate values are not
				// assigned here and stay null.
				this.DatePrev1						= 0;
				this.DatePrev2						= 0;
				this.DatePrev3						= 0;
				this.DatePrev4						= 0;
				this.YearEnd						= 0;
				this.TCDailyRate1						= (double)0;
				this.TCDailyRate2						= (double)0;
				this.TCDailyRate3						= (double)0;
				this.TCDailyRate4						= (double)0;

		}

		
		/// <summary>
		/// The tax code columns are strings with a StringLength annotation whose MinimumLength is
		/// 1, and all five start null.
		/// </summary>
		[AccessColumnSource("TaxCodeCurrent")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String TaxCodeCurrent { get; set; }
		
		[AccessColumnSource("TaxCodePrev1")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String TaxCodePrev1 { get; set; }
		
		[AccessColumnSource("TaxCodePrev2")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String TaxCodePrev2 { get; set; }
		
		[AccessColumnSource("TaxCodePrev3")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String TaxCodePrev3 { get; set; }
		
		[AccessColumnSource("TaxCodePrev4")]
		[global::System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "^100^1^-1")]
		public virtual System.String TaxCodePrev4 { get; set; }
		
		/// <summary>
		/// The DatePrev columns and YearEnd are Int16? numbers, not dates, so each value must fit
		/// in -32768 to 32767.
		/// </summary>
		[AccessColumnSource("DatePrev1")]
		public virtual System.Int16? DatePrev1 { get; set; }
		
		[AccessColumnSource("DatePrev2")]
		public virtual System.Int16? DatePrev2 { get; set; }
		
		[AccessColumnSource("DatePrev3")]
		public virtual System.Int16? DatePrev3 { get; set; }
		
		[AccessColumnSource("DatePrev4")]
		public virtual System.Int16? DatePrev4 { get; set; }
		
		[AccessColumnSource("YearEnd")]
		public virtual System.Int16? YearEnd { get; set; }
		
		/// <summary>
		/// The start and stop columns are DateTime? and stay null until assigned, because the
		/// constructor zeroes only numeric columns.
		/// </summary>
		[AccessColumnSource("TCStartDate1")]
		public virtual System.DateTime? TCStartDate1 { get; set; }
		
		[AccessColumnSource("TCStartDate2")]
		public virtual System.DateTime? TCStartDate2 { get; set; }
		
		[AccessColumnSource("TCStartDate3")]
		public virtual System.DateTime? TCStartDate3 { get; set; }
		
		[AccessColumnSource("TCStartDate4")]
		public virtual System.DateTime? TCStartDate4 { get; set; }
		
		/// <summary>
		/// The four daily rates are the only Double? columns in this entity and start at 0.0.
		/// </summary>
		[AccessColumnSource("TCDailyRate1")]
		public virtual System.Double? TCDailyRate1 { get; set; }
		
		[AccessColumnSource("TCDailyRate2")]
		public virtual System.Double? TCDailyRate2 { get; set; }
		
		[AccessColumnSource("TCDailyRate3")]
		public virtual System.Double? TCDailyRate3 { get; set; }
		
		[AccessColumnSource("TCDailyRate4")]
		public virtual System.Double? TCDailyRate4 { get; set; }
		
		[AccessColumnSource("TCStopDate1")]
		public virtual System.DateTime? TCStopDate1 { get; set; }
		
		[AccessColumnSource("TCStopDate2")]
		public virtual System.DateTime? TCStopDate2 { get; set; }
		
		[AccessColumnSource("TCStopDate3")]
		public virtual System.DateTime? TCStopDate3 { get; set; }
		
		[AccessColumnSource("TCStopDate4")]
		public virtual System.DateTime? TCStopDate4 { get; set; }

		 /// <summary>
		 /// Copies all columns onto a new entity, overwriting the constructor's zeros, including
		 /// with null. The copy keeps its own fresh identifier and parent instead of this entity's.
		 /// </summary>
		 public virtual object Clone()
        { 
            return new ViewP11HeadingEntity()
            {
                TaxCodeCurrent = this.TaxCodeCurrent,									   
                TaxCodePrev1 = this.TaxCodePrev1,									   
                TaxCodePrev2 = this.TaxCodePrev2,									   
                TaxCodePrev3 = this.TaxCodePrev3,									   
                TaxCodePrev4 = this.TaxCodePrev4,									   
                DatePrev1 = this.DatePrev1,									   
                DatePrev2 = this.DatePrev2,									   
                DatePrev3 = this.DatePrev3,									   
                DatePrev4 = this.DatePrev4,									   
                YearEnd = this.YearEnd,									   
                TCStartDate1 = this.TCStartDate1,									   
                TCStartDate2 = this.TCStartDate2,									   
                TCStartDate3 = this.TCStartDate3,									   
                TCStartDate4 = this.TCStartDate4,									   
                TCDailyRate1 = this.TCDailyRate1,									   
                TCDailyRate2 = this.TCDailyRate2,									   
                TCDailyRate3 = this.TCDailyRate3,									   
                TCDailyRate4 = this.TCDailyRate4,									   
                TCStopDate1 = this.TCStopDate1,									   
                TCStopDate2 = this.TCStopDate2,									   
                TCStopDate3 = this.TCStopDate3,									   
                TCStopDate4 = this.TCStopDate4									   
            };
        }

        /// <summary>
        /// Starts from 37 and folds every column through Entity.Hash, leaving out the identifier.
        /// Equals is not overridden, so equal hashes do not make two entities equal.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

                        Entity.Hash(ref hash, this.TaxCodeCurrent);						Entity.Hash(ref hash, this.TaxCodePrev1);						Entity.Hash(ref hash, this.TaxCodePrev2);						Entity.Hash(ref hash, this.TaxCodePrev3);						Entity.Hash(ref hash, this.TaxCodePrev4);						Entity.Hash(ref hash, this.DatePrev1);						Entity.Hash(ref hash, this.DatePrev2);						Entity.Hash(ref hash, this.DatePrev3);						Entity.Hash(ref hash, this.DatePrev4);						Entity.Hash(ref hash, this.YearEnd);						Entity.Hash(ref hash, this.TCStartDate1);						Entity.Hash(ref hash, this.TCStartDate2);						Entity.Hash(ref hash, this.TCStartDate3);						Entity.Hash(ref hash, this.TCStartDate4);						Entity.Hash(ref hash, this.TCDailyRate1);						Entity.Hash(ref hash, this.TCDailyRate2);						Entity.Hash(ref hash, this.TCDailyRate3);						Entity.Hash(ref hash, this.TCDailyRate4);						Entity.Hash(ref hash, this.TCStopDate1);						Entity.Hash(ref hash, this.TCStopDate2);						Entity.Hash(ref hash, this.TCStopDate3);						Entity.Hash(ref hash, this.TCStopDate4);						
			
			return hash;
        }



    }
}

namespace SDK.DomainServices
{
    
    /// <summary>Represents the unique key for the P11Heading table or view.</summary>
	public class ViewP11HeadingIdentifier : IParentIdentifier
	{

    
		/// <summary>Projection type value.</summary>
		/// <value>The Projection Type value of the current instance.</value>
		public string ProjectionType { get; set; }
		
		/// <summary>
		/// Kept on the instance but ignored by Clone, GetHashCode and Equals, like ProjectionType.
		/// </summary>
		public int ConcurrencyToken { get; set; }


		/// <summary>
		/// Reference is the whole key, and it is the one value that Clone, GetHashCode and Equals
		/// use.
		/// </summary>
		[AccessColumnSource("Reference")]
		public int Reference { get; set;  }
		
        /// <summary>
        /// The getter returns -1 whatever is assigned, because the setter's body is empty.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return -1;
            }
            set
            {
                
            }
        }

		public virtual object Clone()
        {
			return new ViewP11HeadingIdentifier()
			{
				Reference = this.Reference
			};
        }

		/// <summary>
		/// The hash depends on Reference alone, so it stays consistent with Equals. Example: two
		/// identifiers that both hold Reference 7 produce the same hash.
		/// </summary>
		public override int GetHashCode()
        {
			int hash = 37;

			Entity.Hash(ref hash, this.Reference);
            return hash;
        }

        // Helper method
        private int Hash(object obj)
        {
            if (null == obj)
                return 0;

            return obj.GetHashCode();
        }
		
		/// <summary>Determines whether two identifiers are equal.</summary>
		/// <param name="obj">The identifier to compare to the current instance.</param>
		/// <returns>true if the object is an identifier equivalent to the current instance.</returns>
		/// <remarks>The Equals method of an identifier can't determine if any other instances are the same entity.</remarks>
		public override bool Equals(object obj)
        {
			
            // Check for null values and compare run-time types.
            if (obj == null)
                return false;
			
			// Yields null for anything that is not a ViewP11HeadingIdentifier or a subclass of it,
			// so a ViewP11Identifier with the same Reference is not equal to this one.
			ViewP11HeadingIdentifier id = obj as ViewP11HeadingIdentifier;

			if (id == null)
				return false;
				
			// Two identifiers are equal exactly when their Reference values match.
			if (!Reference.Equals(id.Reference))
				return false;

			return true;
        }
        
        
 }
 }
 

namespace SDK.DomainServices
{
    /// <summary>
    /// An empty class with no members or attributes.
    /// </summary>
    public class ViewP14EntityMetadata
    {
    }
}
