/*
 * Defines the row shape for the view_onlinepayslips_historical source and its composite key.
 * ViewOnlinepayslipsHistoricalEntity holds one property per column, a
 * ViewOnlinepayslipsHistoricalIdentifier in UID and a CompanyIdentifier as Parent, and both of
 * those are created with the entity. Callers read and write the column properties directly.
 * Validate checks the UID and then passes through the results of EntityValidator, Clone copies the
 * column values into a new entity, and GetHashCode feeds every column value through Entity.Hash.
 * ViewOnlinepayslipsHistoricalIdentifier holds the five key columns and bases its Equals,
 * GetHashCode and Clone on exactly those five.
 */
namespace SDK.DomainServices
{ 
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;
    using LinqSpecs;

    /// <summary>
    /// These two attributes tie the class to the source name "view_onlinepayslips_historical" and
    /// to ViewOnlinepayslipsHistoricalEntityMetadata. Through MetadataTypeAttribute,
    /// data-annotation tooling can treat that class's members as extra attribute sources for the
    /// matching properties here.
    /// </summary>
    [AccessTableSource("view_onlinepayslips_historical")]
    [MetadataType(typeof(ViewOnlinepayslipsHistoricalEntityMetadata))]
    public class ViewOnlinepayslipsHistoricalEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable
	{
        /// <summary>
        /// Key of this row, created with the entity. It is replaced only through the UID setter,
        /// which casts, so it holds either a ViewOnlinepayslipsHistoricalIdentifier or null.
        /// </summary>
        private ViewOnlinepayslipsHistoricalIdentifier uid = new ViewOnlinepayslipsHistoricalIdentifier();
        
        /// <summary>
        /// Parent key, created empty for each entity and never reassigned anywhere in this class.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Only the properties assigned below start at zero; every other nullable column starts as
        /// null. For example, a new entity reports TaxPaid as 0 but NationalInsurance, Pension,
        /// EmployerNI and LeaverDate as null, so code reading a fresh instance must handle both.
        /// </summary>
        public ViewOnlinepayslipsHistoricalEntity()
        {
            this.TaxPaid = 0d;
            this.TotalAttachmentCosts = 0d;
            this.HolidayFundPaid = 0d;
            this.HolidayPay = 0d;
            this.Ssp = 0d;
            this.SalarySacrificeAmount = 0d;
            this.TotalGross = 0d;
            this.GrossForTax = 0d;
            this.EarningsForNI = 0d;
            this.TotalGrossTD = 0d;
            this.GrossForTaxTD = 0d;
            this.TaxPaidTD = 0d;
            this.EarningsForNITD = 0d;
            this.Nitd = 0d;
            this.EmployerNITD = 0d;
            this.RndNetPay = 0d;
            this.HolidayTakenTD = 0d;
            this.HolidayRemainingTD = 0d;
            // The integer columns get the int literal 0, which converts implicitly to Int32?.
            this.PaymentReference = 0;
            this.PaymentHours = 0d;
            this.PaymentRate = 0d;
            this.PaymentTotal = 0d;
            this.DeductionHours = 0d;
            this.DeductionRate = 0d;
            this.AttachReference = 0;
            this.LoanReference = 0;
            // The constant 0 fits in Int16, so it converts implicitly to the Int16? instance
            // columns without a cast.
            this.PaymentInstance = 0;
            this.DeductionInstance = 0;
            this.AttachInstance = 0;
            this.LoanInstance = 0;
        }
        
        /// <summary>
        /// Each column name is the literal string in its AccessColumnSource attribute, and the
        /// casing varies (for example "paye", "Title", "PaymentDescription", "DeductionReference").
        /// Renaming a property leaves the string in its attribute unchanged.
        /// </summary>
        [AccessColumnSource("paye")]
        public virtual string      Paye { get; set; } 

        [AccessColumnSource("emailAddress")]
        public virtual string      EmailAddress { get; set; } 

        [AccessColumnSource("Title")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Title { get; set; } 

        [AccessColumnSource("Forename")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Forename { get; set; } 

        [AccessColumnSource("Surname")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Surname { get; set; } 

        [AccessColumnSource("line1")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Line1 { get; set; } 

        [AccessColumnSource("line2")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Line2 { get; set; } 

        [AccessColumnSource("line3")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Line3 { get; set; } 

        [AccessColumnSource("line4")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Line4 { get; set; } 

        [AccessColumnSource("line5")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Line5 { get; set; } 

        [AccessColumnSource("country")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Country { get; set; } 

        [AccessColumnSource("postcode")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Postcode { get; set; } 

        [AccessColumnSource("ni")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      Ni { get; set; } 

        [AccessColumnSource("leaverDate")]
        public virtual DateTime?   LeaverDate { get; set; } 

        [AccessColumnSource("taxPaid")]
        public virtual Double?     TaxPaid { get; set; } 

        [AccessColumnSource("totalAttachmentCosts")]
        public virtual Double?     TotalAttachmentCosts { get; set; } 

        [AccessColumnSource("nationalInsurance")]
        public virtual Double?     NationalInsurance { get; set; } 

        [AccessColumnSource("pension")]
        public virtual Double?     Pension { get; set; } 

        [AccessColumnSource("avc")]
        public virtual Double?     Avc { get; set; } 

        [AccessColumnSource("apc")]
        public virtual Double?     Apc { get; set; } 

        [AccessColumnSource("studentloan")]
        public virtual Double?     Studentloan { get; set; } 

        [AccessColumnSource("postgraduateloan")]
        public virtual Double?     Postgraduateloan { get; set; } 

        [AccessColumnSource("holidayFundPaid")]
        public virtual Double?     HolidayFundPaid { get; set; } 

        [AccessColumnSource("holidayPay")]
        public virtual Double?     HolidayPay { get; set; } 

        [AccessColumnSource("ssp")]
        public virtual Double?     Ssp { get; set; } 

        [AccessColumnSource("pp")]
        public virtual Double?     Pp { get; set; } 

        [AccessColumnSource("salarySacrificeAmount")]
        public virtual Double?     SalarySacrificeAmount { get; set; } 

        [AccessColumnSource("taxCode")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      TaxCode { get; set; } 

        [AccessColumnSource("department")]
        public virtual string      Department { get; set; } 

        [AccessColumnSource("paymentMethod")]
        public virtual string      PaymentMethod { get; set; } 

        [AccessColumnSource("paymentPeriod")]
        public virtual string      PaymentPeriod { get; set; } 

        [AccessColumnSource("totalGross")]
        public virtual Double?     TotalGross { get; set; } 

        [AccessColumnSource("grossForTax")]
        public virtual Double?     GrossForTax { get; set; } 

        [AccessColumnSource("earningsForNI")]
        public virtual Double?     EarningsForNI { get; set; } 

        [AccessColumnSource("pensionsInc")]
        public virtual Double?     PensionsInc { get; set; } 

        [AccessColumnSource("employerNI")]
        public virtual Double?     EmployerNI { get; set; } 

        [AccessColumnSource("employerPensionInc")]
        public virtual Double?     EmployerPensionInc { get; set; } 

        [AccessColumnSource("holidayFundAccrued")]
        public virtual Double?     HolidayFundAccrued { get; set; } 

        [AccessColumnSource("holidayFundCF")]
        public virtual Double?     HolidayFundCF { get; set; } 

        [AccessColumnSource("totalGrossTD")]
        public virtual Double?     TotalGrossTD { get; set; } 

        [AccessColumnSource("grossForTaxTD")]
        public virtual Double?     GrossForTaxTD { get; set; } 

        [AccessColumnSource("taxPaidTD")]
        public virtual Double?     TaxPaidTD { get; set; } 

        [AccessColumnSource("earningsForNITD")]
        public virtual Double?     EarningsForNITD { get; set; } 

        [AccessColumnSource("nitd")]
        public virtual Double?     Nitd { get; set; } 

        [AccessColumnSource("employerNITD")]
        public virtual Double?     EmployerNITD { get; set; } 

        [AccessColumnSource("payslipComment")]
        public virtual string      PayslipComment { get; set; } 

        [AccessColumnSource("rndNetPay")]
        public virtual Double?     RndNetPay { get; set; } 

        [AccessColumnSource("holidayTakenTD")]
        public virtual Double?     HolidayTakenTD { get; set; } 

        [AccessColumnSource("holidayRemainingTD")]
        public virtual Double?     HolidayRemainingTD { get; set; } 

        [AccessColumnSource("paymentReference")]
        public virtual Int32?      PaymentReference { get; set; } 

        [AccessColumnSource("PaymentDescription")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      PaymentDescription { get; set; } 

        [AccessColumnSource("paymentHours")]
        public virtual Double?     PaymentHours { get; set; } 

        [AccessColumnSource("paymentRate")]
        public virtual Double?     PaymentRate { get; set; } 

        [AccessColumnSource("paymentTotal")]
        public virtual Double?     PaymentTotal { get; set; } 

        /// <summary>
        /// The constructor zeroes PaymentReference, AttachReference and LoanReference but not this
        /// one, so DeductionReference starts as null.
        /// </summary>
        [AccessColumnSource("DeductionReference")]
        public virtual Int32?      DeductionReference { get; set; } 

        [AccessColumnSource("deductionDescription")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      DeductionDescription { get; set; } 

        [AccessColumnSource("deductionHours")]
        public virtual Double?     DeductionHours { get; set; } 

        [AccessColumnSource("deductionRate")]
        public virtual Double?     DeductionRate { get; set; } 

        [AccessColumnSource("deductionTotal")]
        public virtual Double?     DeductionTotal { get; set; } 

        [AccessColumnSource("AttachReference")]
        public virtual Int32?      AttachReference { get; set; } 

        [AccessColumnSource("attachmentDescription")]
        [StringLength(-1 , MinimumLength = 1, ErrorMessage = @"")]
        public virtual string      AttachmentDescription { get; set; } 

        [AccessColumnSource("attachmentTotal")]
        public virtual Double?     AttachmentTotal { get; set; } 

        [AccessColumnSource("LoanReference")]
        public virtual Int32?      LoanReference { get; set; } 

        [AccessColumnSource("loanDescription")]
        public virtual string      LoanDescription { get; set; } 

        [AccessColumnSource("loanTotal")]
        public virtual Double?     LoanTotal { get; set; } 

        [AccessColumnSource("paymentInstance")]
        public virtual Int16?      PaymentInstance { get; set; } 

        [AccessColumnSource("deductionInstance")]
        public virtual Int16?      DeductionInstance { get; set; } 

        [AccessColumnSource("attachInstance")]
        public virtual Int16?      AttachInstance { get; set; } 

        /// <summary>
        /// LoanInstance is Int32?, while the other three instance columns are Int16?, so a value
        /// above 32767 fits here but not in them.
        /// </summary>
        [AccessColumnSource("loanInstance")]
        public virtual Int32?      LoanInstance { get; set; } 

        
        /// <summary>
        /// Exposes uid through IIdentifier. The setter casts, so assigning any other IIdentifier
        /// type throws InvalidCastException, while assigning null stores null and makes Validate
        /// report a missing UID.
        /// </summary>
        public virtual IIdentifier UID
        {
            get				
			{
				return this.uid;
			}
			set
			{
				this.uid = (ViewOnlinepayslipsHistoricalIdentifier)value;
			}
        }

        public virtual IParentIdentifier Parent
        {
            get
            {
				// Returns the CompanyIdentifier created in the field initializer, since nothing in
				// this class assigns the parent field again.
				return this.parent;
			}
			set
			{
                if (this.uid == null)
                {
					this.uid = new ViewOnlinepayslipsHistoricalIdentifier();
				}
			}
        }
        
        /// <summary>
        /// Always true, which matches parent, a field that is set once at construction and never
        /// set to null.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
				return true;
			}
        }

        /// <summary>
        /// Reports the concrete type stored in uid, the same type the UID setter casts to.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
				return typeof(ViewOnlinepayslipsHistoricalIdentifier);
			}
        }

        /// <summary>
        /// Reports the concrete type stored in parent.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
				return typeof(CompanyIdentifier);
			}
        }
        
		/// <summary>
		/// This is an iterator, so nothing is checked until the result is enumerated. A null UID
		/// yields one result naming "UID" first, and then every result of EntityValidator.Validate
		/// is passed through in the order it arrives. A present UID adds no result of its own.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var item in EntityValidator.Validate(this, validationContext))
            {
                yield return item;
            }
		}


		/// <summary>
		/// Builds a new entity through the parameterless constructor and then assigns every column
		/// property, so this entity's values overwrite the constructor's zero defaults, including
		/// nulls. The uid and parent fields are not copied, so the copy gets fresh ones from the
		/// field initializers. Strings are immutable and the numbers and dates are value types, so
		/// the copy and the original cannot affect each other through these properties.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewOnlinepayslipsHistoricalEntity 
			{
			Paye = this.Paye,
			EmailAddress = this.EmailAddress,
			Title = this.Title,
			Forename = this.Forename,
			Surname = this.Surname,
			Line1 = this.Line1,
			Line2 = this.Line2,
			Line3 = this.Line3,
			Line4 = this.Line4,
			Line5 = this.Line5,
			Country = this.Country,
			Postcode = this.Postcode,
			Ni = this.Ni,
			LeaverDate = this.LeaverDate,
			TaxPaid = this.TaxPaid,
			TotalAttachmentCosts = this.TotalAttachmentCosts,
			NationalInsurance = this.NationalInsurance,
			Pension = this.Pension,
			Avc = this.Avc,
			Apc = this.Apc,
			Studentloan = this.Studentloan,
			Postgraduateloan = this.Postgraduateloan,
			HolidayFundPaid = this.HolidayFundPaid,
			HolidayPay = this.HolidayPay,
			Ssp = this.Ssp,
			Pp = this.Pp,
			SalarySacrificeAmount = this.SalarySacrificeAmount,
			TaxCode = this.TaxCode,
			Department = this.Department,
			PaymentMethod = this.PaymentMethod,
			PaymentPeriod = this.PaymentPeriod,
			TotalGross = this.TotalGross,
			GrossForTax = this.GrossForTax,
			EarningsForNI = this.EarningsForNI,
			PensionsInc = this.PensionsInc,
			EmployerNI = this.EmployerNI,
			EmployerPensionInc = this.EmployerPensionInc,
			HolidayFundAccrued = this.HolidayFundAccrued,
			HolidayFundCF = this.HolidayFundCF,
			TotalGrossTD = this.TotalGrossTD,
			GrossForTaxTD = this.GrossForTaxTD,
			TaxPaidTD = this.TaxPaidTD,
			EarningsForNITD = this.EarningsForNITD,
			Nitd = this.Nitd,
			EmployerNITD = this.EmployerNITD,
			PayslipComment = this.PayslipComment,
			RndNetPay = this.RndNetPay,
			HolidayTakenTD = this.HolidayTakenTD,
			HolidayRemainingTD = this.HolidayRemainingTD,
			PaymentReference = this.PaymentReference,
			PaymentDescription = this.PaymentDescription,
			PaymentHours = this.PaymentHours,
			PaymentRate = this.PaymentRate,
			PaymentTotal = this.PaymentTotal,
			DeductionReference = this.DeductionReference,
			DeductionDescription = this.DeductionDescription,
			DeductionHours = this.DeductionHours,
			DeductionRate = this.DeductionRate,
			DeductionTotal = this.DeductionTotal,
			AttachReference = this.AttachReference,
			AttachmentDescription = this.AttachmentDescription,
			AttachmentTotal = this.AttachmentTotal,
			LoanReference = this.LoanReference,
			LoanDescription = this.LoanDescription,
			LoanTotal = this.LoanTotal,
			PaymentInstance = this.PaymentInstance,
			DeductionInstance = this.DeductionInstance,
			AttachInstance = this.AttachInstance,
			LoanInstance = this.LoanInstance,
			};
		}

		/// <summary>
		/// Starts from 37 and passes result by ref to Entity.Hash once for each column property, in
		/// declaration order. The key in uid is not among the inputs, and all inputs are settable
		/// properties, so the value can differ after any column is assigned.
		/// </summary>
		public override int GetHashCode()
		{
		    unchecked
		    {
    		    var result = 37;

				Entity.Hash(ref result, this.Paye);
				Entity.Hash(ref result, this.EmailAddress);
				Entity.Hash(ref result, this.Title);
				Entity.Hash(ref result, this.Forename);
				Entity.Hash(ref result, this.Surname);
				Entity.Hash(ref result, this.Line1);
				Entity.Hash(ref result, this.Line2);
				Entity.Hash(ref result, this.Line3);
				Entity.Hash(ref result, this.Line4);
				Entity.Hash(ref result, this.Line5);
				Entity.Hash(ref result, this.Country);
				Entity.Hash(ref result, this.Postcode);
				Entity.Hash(ref result, this.Ni);
				Entity.Hash(ref result, this.LeaverDate);
				Entity.Hash(ref result, this.TaxPaid);
				Entity.Hash(ref result, this.TotalAttachmentCosts);
				Entity.Hash(ref result, this.NationalInsurance);
				Entity.Hash(ref result, this.Pension);
				Entity.Hash(ref result, this.Avc);
				Entity.Hash(ref result, this.Apc);
				Entity.Hash(ref result, this.Studentloan);
				Entity.Hash(ref result, this.Postgraduateloan);
				Entity.Hash(ref result, this.HolidayFundPaid);
				Entity.Hash(ref result, this.HolidayPay);
				Entity.Hash(ref result, this.Ssp);
				Entity.Hash(ref result, this.Pp);
				Entity.Hash(ref result, this.SalarySacrificeAmount);
				Entity.Hash(ref result, this.TaxCode);
				Entity.Hash(ref result, this.Department);
				Entity.Hash(ref result, this.PaymentMethod);
				Entity.Hash(ref result, this.PaymentPeriod);
				Entity.Hash(ref result, this.TotalGross);
				Entity.Hash(ref result, this.GrossForTax);
				Entity.Hash(ref result, this.EarningsForNI);
				Entity.Hash(ref result, this.PensionsInc);
				Entity.Hash(ref result, this.EmployerNI);
				Entity.Hash(ref result, this.EmployerPensionInc);
				Entity.Hash(ref result, this.HolidayFundAccrued);
				Entity.Hash(ref result, this.HolidayFundCF);
				Entity.Hash(ref result, this.TotalGrossTD);
				Entity.Hash(ref result, this.GrossForTaxTD);
				Entity.Hash(ref result, this.TaxPaidTD);
				Entity.Hash(ref result, this.EarningsForNITD);
				Entity.Hash(ref result, this.Nitd);
				Entity.Hash(ref result, this.EmployerNITD);
				Entity.Hash(ref result, this.PayslipComment);
				Entity.Hash(ref result, this.RndNetPay);
				Entity.Hash(ref result, this.HolidayTakenTD);
				Entity.Hash(ref result, this.HolidayRemainingTD);
				Entity.Hash(ref result, this.PaymentReference);
				Entity.Hash(ref result, this.PaymentDescription);
				Entity.Hash(ref result, this.PaymentHours);
				Entity.Hash(ref result, this.PaymentRate);
				Entity.Hash(ref result, this.PaymentTotal);
				Entity.Hash(ref result, this.DeductionReference);
				Entity.Hash(ref result, this.DeductionDescription);
				Entity.Hash(ref result, this.DeductionHours);
				Entity.Hash(ref result, this.DeductionRate);
				Entity.Hash(ref result, this.DeductionTotal);
				Entity.Hash(ref result, this.AttachReference);
				Entity.Hash(ref result, this.AttachmentDescription);
				Entity.Hash(ref result, this.AttachmentTotal);
				Entity.Hash(ref result, this.LoanReference);
				Entity.Hash(ref result, this.LoanDescription);
				Entity.Hash(ref result, this.LoanTotal);
				Entity.Hash(ref result, this.PaymentInstance);
				Entity.Hash(ref result, this.DeductionInstance);
				Entity.Hash(ref result, this.AttachInstance);
				Entity.Hash(ref result, this.LoanInstance);

                return result;
            }
        }
    }

    
    
    /// <summary>
    /// Composite key made of five columns: EmployeeUUID, Reference, ProcessDate, PayslipUUID and
    /// ProcessPeriod. ProjectionType and ConcurrencyToken are left out of Clone, GetHashCode and
    /// Equals. Two identifiers that differ only in those two therefore compare equal, and a clone
    /// has them back at null and 0.
    /// </summary>
    public class ViewOnlinepayslipsHistoricalIdentifier : IParentIdentifier, IIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

        [AccessColumnSource("employeeUUID")]
        public string EmployeeUUID { get; set; }
        
        [AccessColumnSource("reference")]
        public int Reference { get; set; } 
        
        [AccessColumnSource("processDate")]
        public DateTime ProcessDate { get; set; } 
        
        [AccessColumnSource("payslipUUID")]
        public string PayslipUUID { get; set; }
        
        [AccessColumnSource("processPeriod")]
        public Int16 ProcessPeriod { get; set; } 

        /// <summary>
        /// Always reads -1, and assignments are discarded.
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
        /// Copies only the five key columns. These are strings, int, DateTime and Int16, so the
        /// clone shares no mutable state with the original.
        /// </summary>
        public virtual object Clone()
		{
			return new ViewOnlinepayslipsHistoricalIdentifier 
			{
			EmployeeUUID = this.EmployeeUUID,
			Reference = this.Reference,
			ProcessDate = this.ProcessDate,
			PayslipUUID = this.PayslipUUID,
			ProcessPeriod = this.ProcessPeriod,
			};
		}

        /// <summary>
        /// Feeds the same five fields that Equals compares into Entity.Hash, starting from 37, so
        /// two equal identifiers pass identical inputs.
        /// </summary>
        public override int GetHashCode()
        {
		    unchecked
		    {
			    var result = 37;

				Entity.Hash(ref result, this.EmployeeUUID);
				Entity.Hash(ref result, this.Reference);
				Entity.Hash(ref result, this.ProcessDate);
				Entity.Hash(ref result, this.PayslipUUID);
				Entity.Hash(ref result, this.ProcessPeriod);

                return result;
			}
		}
		
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            
            return obj.GetHashCode();
        }

        /// <summary>
        /// Returns false for null and for any object that the as-cast cannot turn into this type.
        /// It then compares the key fields in declaration order and stops at the first difference.
        /// Strings compare by value with ==, so two null EmployeeUUIDs count as equal. DateTime !=
        /// compares ticks only, so two ProcessDates with the same ticks but a different Kind count
        /// as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ViewOnlinepayslipsHistoricalIdentifier other = obj as ViewOnlinepayslipsHistoricalIdentifier;

            // The cast to object makes this a plain reference check against null.
            if ((object)other == null)
            {
                return false;
            }
            
            if (this.EmployeeUUID != other.EmployeeUUID)
			{
				return false;
			}

			if (this.Reference != other.Reference)
			{
				return false;
			}

			if (this.ProcessDate != other.ProcessDate)
			{
				return false;
			}

			if (this.PayslipUUID != other.PayslipUUID)
			{
				return false;
			}

			if (this.ProcessPeriod != other.ProcessPeriod)
			{
				return false;
			}
			
            return true;
        }

    }
}
