namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for SDK.DomainServices.ViewOnlinepayslipsEntity in the schema.
    /// </summary>
    [AccessTableSourceAttribute("view_onlinepayslips_current")]
    [MetadataType(typeof(ViewOnlinepayslipsEntityMetadata))]
    public class ViewOnlinepayslipsEntity : IDomainEntity
    {
        /// <summary>
        /// Starts as an empty identifier, so UID is non-null on a new entity until a caller assigns
        /// null through the setter.
        /// </summary>
        private ViewOnlinepayslipsIdentifier uid = new ViewOnlinepayslipsIdentifier();

        /// <summary>
        /// The setter casts to ViewOnlinepayslipsIdentifier, so assigning any other IIdentifier
        /// implementation throws InvalidCastException; assigning null is allowed and stores null.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
				return this.uid;
            }
            set
            {
				this.uid = (ViewOnlinepayslipsIdentifier)value;
            }
        }

        /// <summary>
        /// The parent key is a CompanyIdentifier, which places every payslip row under a company.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
				if (this.uid == null)
				{
					this.uid = new ViewOnlinepayslipsIdentifier();
				}
            }
        }

        /// <summary>
        /// Always true: a payslip row never exists without its company parent.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports the concrete key type so callers can build or cast identifiers without an
        /// instance; it must match the type the UID setter casts to.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewOnlinepayslipsIdentifier);
            }
        }

        /// <summary>
        /// Must stay in step with the type of the parent field.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Only these numeric columns start at zero. The other nullable amounts, such as
        /// NationalInsurance, Pension, Pp and DeductionTotal, start as null, so a fresh entity
        /// distinguishes "zero" from "not loaded" only for those columns.
        /// </summary>
        public ViewOnlinepayslipsEntity()
        {
            this.Reference = 0;
			this.Taxpaid = 0;
			this.TotalAttachmentCosts = 0;
			this.HolidayFundPaid = 0;
			this.HolidayPay = 0;
			this.Ssp = 0;
			this.SalarySacrificeAmount = 0;
			this.TotalGross = 0;
			this.GrossForTax = 0;
			this.EarningsForNI = 0;
			this.RndNetPay = 0;
			this.PaymentRef = 0;
			this.PaymentHours = 0;
			this.PaymentRate = 0;
			this.PaymentTotal = 0;
			this.DeductionRef = 0;
			this.DeductionHours = 0;
			this.DeductionRate = 0;
			this.AttachmentReference = 0;
			this.LoanReference = 0;
			// The instance columns are Int16, so the literal is cast to short; LoanInstance is
			// Int32 and needs no cast.
			this.PaymentInstance = (short)0;
			this.DeductionInstance = (short)0;
			this.AttachInstance = (short)0;
			this.LoanInstance = 0;
        }

        /// <summary>
        /// There are no comments for EmailAddress in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("emailAddress")]
		public virtual System.String EmailAddress
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Reference in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("reference")]
		public virtual System.Int32 Reference
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Title in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("Title")]
		public virtual System.String Title
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Forename in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("Forename")]
		public virtual System.String Forename
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Surname in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("Surname")]
		public virtual System.String Surname
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Line1 in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("line1")]
		public virtual System.String Line1
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Line2 in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("line2")]
		public virtual System.String Line2
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Line3 in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("line3")]
		public virtual System.String Line3
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Line4 in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("line4")]
		public virtual System.String Line4
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Line5 in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("line5")]
		public virtual System.String Line5
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Country in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("country")]
		public virtual System.String Country
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Postcode in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("postcode")]
		public virtual System.String Postcode
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Ni in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("ni")]
		public virtual System.String Ni
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for LeaverDate in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("leaverDate")]
		public virtual Nullable<System.DateTime> LeaverDate
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for ProcessDate in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("processDate")]
		public virtual Nullable<System.DateTime> ProcessDate
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PayslipUUID in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("payslipUUID")]
		public virtual System.String PayslipUUID
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Taxpaid in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("taxpaid")]
		public virtual Nullable<Double> Taxpaid
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for TotalAttachmentCosts in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("totalAttachmentCosts")]
		public virtual Nullable<Double> TotalAttachmentCosts
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for NationalInsurance in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("nationalInsurance")]
		public virtual Nullable<Double> NationalInsurance
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Pension in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("pension")]
		public virtual Nullable<Double> Pension
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Avc in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("avc")]
		public virtual Nullable<Double> Avc
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Apc in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("apc")]
		public virtual Nullable<Double> Apc
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Studentloan in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("studentloan")]
		public virtual Nullable<Double> Studentloan
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Postgraduateloan in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("postgraduateloan")]
		public virtual Nullable<Double> Postgraduateloan
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for HolidayFundPaid in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("holidayFundPaid")]
		public virtual Nullable<Double> HolidayFundPaid
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for HolidayPay in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("holidayPay")]
		public virtual Nullable<Double> HolidayPay
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Ssp in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("ssp")]
		public virtual Nullable<Double> Ssp
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Pp in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("pp")]
		public virtual Nullable<Double> Pp
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for SalarySacrificeAmount in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("salarySacrificeAmount")]
		public virtual Nullable<Double> SalarySacrificeAmount
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for TaxCode in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("taxCode")]
		public virtual System.String TaxCode
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Department in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("department")]
		public virtual System.String Department
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentMethod in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentMethod")]
		public virtual System.String PaymentMethod
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentPeriod in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentPeriod")]
		public virtual System.String PaymentPeriod
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for TotalGross in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("totalGross")]
		public virtual Nullable<Double> TotalGross
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for GrossForTax in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("grossForTax")]
		public virtual Nullable<Double> GrossForTax
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EarningsForNI in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("earningsForNI")]
		public virtual Nullable<Double> EarningsForNI
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PensionsInc in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("pensionsInc")]
		public virtual Nullable<Double> PensionsInc
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EmployerNI in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("employerNI")]
		public virtual Nullable<Double> EmployerNI
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EmployerPensionInc in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("employerPensionInc")]
		public virtual Nullable<Double> EmployerPensionInc
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for HolidayFundAccrued in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("holidayFundAccrued")]
		public virtual Nullable<Double> HolidayFundAccrued
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for HolidayFundCF in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("holidayFundCF")]
		public virtual Nullable<Double> HolidayFundCF
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for TotalGrossTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("totalGrossTD")]
		public virtual Nullable<Double> TotalGrossTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for GrossForTaxTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("grossForTaxTD")]
		public virtual Nullable<Double> GrossForTaxTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for TaxPaidTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("taxPaidTD")]
		public virtual Nullable<Double> TaxPaidTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EarningsForNITD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("earningsForNITD")]
		public virtual Nullable<Double> EarningsForNITD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for Nitd in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("nitd")]
		public virtual Nullable<Double> Nitd
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PensionIncTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("pensionIncTD")]
		public virtual Nullable<Double> PensionIncTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EmployerNITD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("employerNITD")]
		public virtual Nullable<Double> EmployerNITD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EmployerPensionTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("employerPensionTD")]
		public virtual Nullable<Double> EmployerPensionTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EmployeePensionAPCTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("employeePensionAPCTD")]
		public virtual Nullable<Double> EmployeePensionAPCTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for EmployerPensionAPCTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("employerPensionAPCTD")]
		public virtual Nullable<Double> EmployerPensionAPCTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PayslipComment in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("payslipComment")]
		public virtual System.String PayslipComment
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for RndNetPay in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("rndNetPay")]
		public virtual Nullable<Double> RndNetPay
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for HolidayTakenTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("holidayTakenTD")]
		public virtual Nullable<Double> HolidayTakenTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for HolidayRemainingTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("holidayRemainingTD")]
		public virtual Nullable<Double> HolidayRemainingTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentRef in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentRef")]
		public virtual Nullable<Int32> PaymentRef
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentDescription in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("paymentDescription")]
		public virtual System.String PaymentDescription
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentHours in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentHours")]
		public virtual Nullable<Double> PaymentHours
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentRate in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentRate")]
		public virtual Nullable<Double> PaymentRate
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentTotal in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentTotal")]
		public virtual Nullable<Double> PaymentTotal
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for DeductionRef in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("deductionRef")]
		public virtual Nullable<Int32> DeductionRef
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for DeductionDescription in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("deductionDescription")]
		public virtual System.String DeductionDescription
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for DeductionHours in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("deductionHours")]
		public virtual Nullable<Double> DeductionHours
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for DeductionRate in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("deductionRate")]
		public virtual Nullable<Double> DeductionRate
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for DeductionTotal in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("deductionTotal")]
		public virtual Nullable<Double> DeductionTotal
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for AttachmentReference in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("attachmentReference")]
		public virtual Nullable<Int32> AttachmentReference
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for AttachmentDescription in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("attachmentDescription")]
		public virtual System.String AttachmentDescription
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for AttachmentTotal in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("attachmentTotal")]
		public virtual Nullable<Double> AttachmentTotal
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for LoanReference in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("loanReference")]
		public virtual Nullable<Int32> LoanReference
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for LoanDescription in the schema.
        /// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSourceAttribute("loanDescription")]
		public virtual System.String LoanDescription
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for LoanTotal in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("loanTotal")]
		public virtual Nullable<Double> LoanTotal
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for LoanTotalTD in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("loanTotalTD")]
		public virtual Nullable<Double> LoanTotalTD
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for PaymentInstance in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("paymentInstance")]
		public virtual Nullable<Int16> PaymentInstance
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for DeductionInstance in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("deductionInstance")]
		public virtual Nullable<Int16> DeductionInstance
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for AttachInstance in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("attachInstance")]
		public virtual Nullable<Int16> AttachInstance
		{
			get;
			set;
		}

        /// <summary>
        /// There are no comments for LoanInstance in the schema.
        /// </summary>
		[AccessColumnSourceAttribute("loanInstance")]
		public virtual Nullable<Int32> LoanInstance
		{
			get;
			set;
		}
        
        /// <summary>
        /// Copies every mapped column into a new entity, one by one. UID and the parent are not
        /// copied, so the clone carries a fresh, empty identifier. A column added to the class must
        /// also be added here, or the clone silently loses its value.
        /// </summary>
        public virtual object Clone()
        {
            // The constructor's zero defaults are overwritten below, so the clone matches the
            // source even where the source holds null.
            ViewOnlinepayslipsEntity result = new ViewOnlinepayslipsEntity();

			result.EmailAddress = this.EmailAddress;
			result.Reference = this.Reference;
			result.Title = this.Title;
			result.Forename = this.Forename;
			result.Surname = this.Surname;
			result.Line1 = this.Line1;
			result.Line2 = this.Line2;
			result.Line3 = this.Line3;
			result.Line4 = this.Line4;
			result.Line5 = this.Line5;
			result.Country = this.Country;
			result.Postcode = this.Postcode;
			result.Ni = this.Ni;
			result.LeaverDate = this.LeaverDate;
			result.ProcessDate = this.ProcessDate;
			result.PayslipUUID = this.PayslipUUID;
			result.Taxpaid = this.Taxpaid;
			result.TotalAttachmentCosts = this.TotalAttachmentCosts;
			result.NationalInsurance = this.NationalInsurance;
			result.Pension = this.Pension;
			result.Avc = this.Avc;
			result.Apc = this.Apc;
			result.Studentloan = this.Studentloan;
			result.Postgraduateloan = this.Postgraduateloan;
			result.HolidayFundPaid = this.HolidayFundPaid;
			result.HolidayPay = this.HolidayPay;
			result.Ssp = this.Ssp;
			result.Pp = this.Pp;
			result.SalarySacrificeAmount = this.SalarySacrificeAmount;
			result.TaxCode = this.TaxCode;
			result.Department = this.Department;
			result.PaymentMethod = this.PaymentMethod;
			result.PaymentPeriod = this.PaymentPeriod;
			result.TotalGross = this.TotalGross;
			result.GrossForTax = this.GrossForTax;
			result.EarningsForNI = this.EarningsForNI;
			result.PensionsInc = this.PensionsInc;
			result.EmployerNI = this.EmployerNI;
			result.EmployerPensionInc = this.EmployerPensionInc;
			result.HolidayFundAccrued = this.HolidayFundAccrued;
			result.HolidayFundCF = this.HolidayFundCF;
			result.TotalGrossTD = this.TotalGrossTD;
			result.GrossForTaxTD = this.GrossForTaxTD;
			result.TaxPaidTD = this.TaxPaidTD;
			result.EarningsForNITD = this.EarningsForNITD;
			result.Nitd = this.Nitd;
			result.PensionIncTD = this.PensionIncTD;
			result.EmployerNITD = this.EmployerNITD;
			result.EmployerPensionTD = this.EmployerPensionTD;
			result.EmployeePensionAPCTD = this.EmployeePensionAPCTD;
			result.EmployerPensionAPCTD = this.EmployerPensionAPCTD;
			result.PayslipComment = this.PayslipComment;
			result.RndNetPay = this.RndNetPay;
			result.HolidayTakenTD = this.HolidayTakenTD;
			result.HolidayRemainingTD = this.HolidayRemainingTD;
			result.PaymentRef = this.PaymentRef;
			result.PaymentDescription = this.PaymentDescription;
			result.PaymentHours = this.PaymentHours;
			result.PaymentRate = this.PaymentRate;
			result.PaymentTotal = this.PaymentTotal;
			result.DeductionRef = this.DeductionRef;
			result.DeductionDescription = this.DeductionDescription;
			result.DeductionHours = this.DeductionHours;
			result.DeductionRate = this.DeductionRate;
			result.DeductionTotal = this.DeductionTotal;
			result.AttachmentReference = this.AttachmentReference;
			result.AttachmentDescription = this.AttachmentDescription;
			result.AttachmentTotal = this.AttachmentTotal;
			result.LoanReference = this.LoanReference;
			result.LoanDescription = this.LoanDescription;
			result.LoanTotal = this.LoanTotal;
			result.LoanTotalTD = this.LoanTotalTD;
			result.PaymentInstance = this.PaymentInstance;
			result.DeductionInstance = this.DeductionInstance;
			result.AttachInstance = this.AttachInstance;
			result.LoanInstance = this.LoanInstance;

            return result;

        }

        /// <summary>
        /// Combines every column value but not the UID. Two rows with equal data but different keys
        /// hash alike, and changing any property changes the hash. Do not mutate an entity while it
        /// is held in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
		    // Non-zero seed, so an entity whose values all hash to zero still yields a non-zero
		    // result. Entity.Hash folds each value into the running hash in order, so the order of
		    // these calls affects the result.
		    int hash = 37;

			Entity.Hash(ref hash, this.EmailAddress);
			Entity.Hash(ref hash, this.Reference);
			Entity.Hash(ref hash, this.Title);
			Entity.Hash(ref hash, this.Forename);
			Entity.Hash(ref hash, this.Surname);
			Entity.Hash(ref hash, this.Line1);
			Entity.Hash(ref hash, this.Line2);
			Entity.Hash(ref hash, this.Line3);
			Entity.Hash(ref hash, this.Line4);
			Entity.Hash(ref hash, this.Line5);
			Entity.Hash(ref hash, this.Country);
			Entity.Hash(ref hash, this.Postcode);
			Entity.Hash(ref hash, this.Ni);
			Entity.Hash(ref hash, this.LeaverDate);
			Entity.Hash(ref hash, this.ProcessDate);
			Entity.Hash(ref hash, this.PayslipUUID);
			Entity.Hash(ref hash, this.Taxpaid);
			Entity.Hash(ref hash, this.TotalAttachmentCosts);
			Entity.Hash(ref hash, this.NationalInsurance);
			Entity.Hash(ref hash, this.Pension);
			Entity.Hash(ref hash, this.Avc);
			Entity.Hash(ref hash, this.Apc);
			Entity.Hash(ref hash, this.Studentloan);
			Entity.Hash(ref hash, this.Postgraduateloan);
			Entity.Hash(ref hash, this.HolidayFundPaid);
			Entity.Hash(ref hash, this.HolidayPay);
			Entity.Hash(ref hash, this.Ssp);
			Entity.Hash(ref hash, this.Pp);
			Entity.Hash(ref hash, this.SalarySacrificeAmount);
			Entity.Hash(ref hash, this.TaxCode);
			Entity.Hash(ref hash, this.Department);
			Entity.Hash(ref hash, this.PaymentMethod);
			Entity.Hash(ref hash, this.PaymentPeriod);
			Entity.Hash(ref hash, this.TotalGross);
			Entity.Hash(ref hash, this.GrossForTax);
			Entity.Hash(ref hash, this.EarningsForNI);
			Entity.Hash(ref hash, this.PensionsInc);
			Entity.Hash(ref hash, this.EmployerNI);
			Entity.Hash(ref hash, this.EmployerPensionInc);
			Entity.Hash(ref hash, this.HolidayFundAccrued);
			Entity.Hash(ref hash, this.HolidayFundCF);
			Entity.Hash(ref hash, this.TotalGrossTD);
			Entity.Hash(ref hash, this.GrossForTaxTD);
			Entity.Hash(ref hash, this.TaxPaidTD);
			Entity.Hash(ref hash, this.EarningsForNITD);
			Entity.Hash(ref hash, this.Nitd);
			Entity.Hash(ref hash, this.PensionIncTD);
			Entity.Hash(ref hash, this.EmployerNITD);
			Entity.Hash(ref hash, this.EmployerPensionTD);
			Entity.Hash(ref hash, this.EmployeePensionAPCTD);
			Entity.Hash(ref hash, this.EmployerPensionAPCTD);
			Entity.Hash(ref hash, this.PayslipComment);
			Entity.Hash(ref hash, this.RndNetPay);
			Entity.Hash(ref hash, this.HolidayTakenTD);
			Entity.Hash(ref hash, this.HolidayRemainingTD);
			Entity.Hash(ref hash, this.PaymentRef);
			Entity.Hash(ref hash, this.PaymentDescription);
			Entity.Hash(ref hash, this.PaymentHours);
			Entity.Hash(ref hash, this.PaymentRate);
			Entity.Hash(ref hash, this.PaymentTotal);
			Entity.Hash(ref hash, this.DeductionRef);
			Entity.Hash(ref hash, this.DeductionDescription);
			Entity.Hash(ref hash, this.DeductionHours);
			Entity.Hash(ref hash, this.DeductionRate);
			Entity.Hash(ref hash, this.DeductionTotal);
			Entity.Hash(ref hash, this.AttachmentReference);
			Entity.Hash(ref hash, this.AttachmentDescription);
			Entity.Hash(ref hash, this.AttachmentTotal);
			Entity.Hash(ref hash, this.LoanReference);
			Entity.Hash(ref hash, this.LoanDescription);
			Entity.Hash(ref hash, this.LoanTotal);
			Entity.Hash(ref hash, this.LoanTotalTD);
			Entity.Hash(ref hash, this.PaymentInstance);
			Entity.Hash(ref hash, this.DeductionInstance);
			Entity.Hash(ref hash, this.AttachInstance);
			Entity.Hash(ref hash, this.LoanInstance);

            return hash;
        }

		/// <summary>
		/// Results are produced lazily, so no check runs until the caller enumerates the sequence.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // The UID setter accepts null, so this check is needed to report an entity whose key
            // has been cleared.
            if (this.UID == null)
			{
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

			// The attribute-based rules, such as the non-empty string lengths, are applied here
			// after the key check.
			foreach (var result in EntityValidator.Validate(this, validationContext))
			{
				yield return result;
			}

			yield break;
        }
    }
}
