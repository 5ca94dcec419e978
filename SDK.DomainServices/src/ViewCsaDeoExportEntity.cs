/*
 * Maps one row of an export source to a mutable entity tied to a keyless identifier and a
 * CompanyIdentifier. The row holds ProcessDate, TaxYearStart, TaxWeek, TaxMonth, PaymentPeriod,
 * CsaExportPerformed, Forename, Surname, NINumber, CourtReference and TotalAmtDedn. The
 * constructor sets the numeric fields and the flag to zero or false. Clone rebuilds through it and
 * copies all eleven properties, GetHashCode folds them in order from 37, and Validate checks the
 * UID and then passes on the results of EntityValidator.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using SDK.CrossCutting;
  using SDK.DomainServices.Interfaces;
  using System.ComponentModel.DataAnnotations;

  [MetadataType(typeof(ViewCsaDeoExportEntityMetadata))]
  [AccessTableSource("view_csadeoexport")]
  public class ViewCsaDeoExportEntity: IDomainEntity 
  {
    #region Constructors

    /// <summary>
    /// TaxYearStart, TaxWeek, TaxMonth and TotalAmtDedn start at 0 rather than null, so a new
    /// instance reports a value for each; ProcessDate is not set and keeps default(DateTime).
    /// </summary>
    public ViewCsaDeoExportEntity()
    {
      this.TaxYearStart = ((System.Nullable<short>)(0));
      this.TaxWeek = ((System.Nullable<short>)(0));
      this.TaxMonth = ((System.Nullable<short>)(0));
      this.CsaExportPerformed = false;
      this.TotalAmtDedn = ((System.Nullable<double>)(0));
    }

    #endregion

    #region Properties
    
    
    /// <summary>
    /// Non-nullable, unlike the tax period fields, so it can never hold null.
    /// </summary>
    [AccessColumnSource("ProcessDate")]
    public virtual System.DateTime ProcessDate { get; set; }
    
    
    [AccessColumnSource("TaxYearStart")]
    public virtual System.Nullable<short> TaxYearStart { get; set; }
    
    
    [AccessColumnSource("TaxWeek")]
    public virtual System.Nullable<short> TaxWeek { get; set; }
    
    
    [AccessColumnSource("TaxMonth")]
    public virtual System.Nullable<short> TaxMonth { get; set; }
    
    
    [AccessColumnSource("PaymentPeriod")]
    public virtual string PaymentPeriod { get; set; }
    
    
    [AccessColumnSource("CsaExportPerformed")]
    public virtual bool CsaExportPerformed { get; set; }
    
    
    [AccessColumnSource("Forename")]
    public virtual string Forename { get; set; }
    
    
    [AccessColumnSource("Surname")]
    public virtual string Surname { get; set; }
    
    
    [AccessColumnSource("NINumber")]
    public virtual string NINumber { get; set; }
    
    
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("CourtReference")]
    public virtual string CourtReference { get; set; }
    
    
    [AccessColumnSource("TotalAmtDedn")]
    public virtual System.Nullable<double> TotalAmtDedn { get; set; }

    #endregion


		#region IDomainEntity Members 


		private ViewCsaDeoExportIdentifier uid         = new ViewCsaDeoExportIdentifier();
		private CompanyIdentifier          parent      = new CompanyIdentifier();



		/// <summary>
		/// Accepts null, which Validate then reports; any other identifier type throws
		/// InvalidCastException on the cast.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get 
			{
						return this.uid;

			}
			
			set 
			{
				this.uid = (ViewCsaDeoExportIdentifier) value;
			}
		}
      
		public virtual IParentIdentifier Parent
		{
			get
			{
				return (this.parent);
			}
			
			set
			{
	      if (this.uid == null)
	      {
	        this.uid = new ViewCsaDeoExportIdentifier();
	      }
			}
		}
		

		public virtual bool HasParent
		{
			get
			{
				return (true);
			}
		}
		
		

		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewCsaDeoExportIdentifier);
			}
		}
		
		
		
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}


		/// <summary>
		/// Nothing runs until enumeration; a null UID adds one error ahead of the results from
		/// EntityValidator.
		/// </summary>
		public virtual System.Collections.Generic.IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

      foreach (IValidationResult vr in EntityValidator.Validate(this, validationContext))
			{
				yield return vr;
			}
		}
		
		#endregion


    #region ICloneable Members

		/// <summary>
		/// The copy overwrites the constructor's zeros, so a source whose TaxWeek is null yields a
		/// clone whose TaxWeek is null, not 0; uid and parent are fresh.
		/// </summary>
		public virtual object Clone()
		{
      ViewCsaDeoExportEntity cloned = new ViewCsaDeoExportEntity();
      
      cloned.ProcessDate = this.ProcessDate;
      cloned.TaxYearStart = this.TaxYearStart;
      cloned.TaxWeek = this.TaxWeek;
      cloned.TaxMonth = this.TaxMonth;
      cloned.PaymentPeriod = this.PaymentPeriod;
      cloned.CsaExportPerformed = this.CsaExportPerformed;
      cloned.Forename = this.Forename;
      cloned.Surname = this.Surname;
      cloned.NINumber = this.NINumber;
      cloned.CourtReference = this.CourtReference;
      cloned.TotalAmtDedn = this.TotalAmtDedn;

      return (cloned);
		}

		/// <summary>
		/// Nullable and value-type properties such as TaxWeek and CsaExportPerformed are passed to
		/// Entity.Hash alongside the strings; the running value starts at 37 and is updated by ref
		/// on each call.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 37;

      Entity.Hash(ref hashCode, this.ProcessDate);
      Entity.Hash(ref hashCode, this.TaxYearStart);
      Entity.Hash(ref hashCode, this.TaxWeek);
      Entity.Hash(ref hashCode, this.TaxMonth);
      Entity.Hash(ref hashCode, this.PaymentPeriod);
      Entity.Hash(ref hashCode, this.CsaExportPerformed);
      Entity.Hash(ref hashCode, this.Forename);
      Entity.Hash(ref hashCode, this.Surname);
      Entity.Hash(ref hashCode, this.NINumber);
      Entity.Hash(ref hashCode, this.CourtReference);
      Entity.Hash(ref hashCode, this.TotalAmtDedn);

      return hashCode;
		}
   
    #endregion

	}
}
