/*
 * Maps one row of a report source to a mutable entity. Pounds, Pence, NINumber, CSAReference,
 * PageTotal, BfwdTotal, FinalTotal and PaymentPeriod are strings, while NormalAmount, ActualAmount
 * and PageNumber are nullable doubles. The entity is tied to a ViewCsaReportIdentifier, whose
 * Reference and Name decide its equality, and to a CompanyIdentifier. Clone and GetHashCode cover
 * all eleven properties but not the identifier.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using SDK.CrossCutting;
  using SDK.DomainServices.Interfaces;
  using System.ComponentModel.DataAnnotations;

  [MetadataType(typeof(ViewCsaReportEntityMetadata))]
  [AccessTableSource("view_csareport")]
  public class ViewCsaReportEntity: IDomainEntity 
  {
    #region Constructors

    /// <summary>
    /// The three nullable doubles start at 0 rather than null; every string property starts null.
    /// </summary>
    public ViewCsaReportEntity()
    {
      this.NormalAmount = ((System.Nullable<double>)(0));
      this.ActualAmount = ((System.Nullable<double>)(0));
      this.PageNumber = ((System.Nullable<double>)(0));
    }

    #endregion

    #region Properties
    
    
    /// <summary>
    /// Amounts appear both as strings (Pounds, Pence and the totals) and as doubles. The class does
    /// not convert between them, so each must be set on its own.
    /// </summary>
    [AccessColumnSource("Pounds")]
    public virtual string Pounds { get; set; }
    
    
    [AccessColumnSource("Pence")]
    public virtual string Pence { get; set; }
    
    
    [AccessColumnSource("NormalAmount")]
    public virtual System.Nullable<double> NormalAmount { get; set; }
    
    
    [AccessColumnSource("ActualAmount")]
    public virtual System.Nullable<double> ActualAmount { get; set; }
    
    
    [AccessColumnSource("NINumber")]
    public virtual string NINumber { get; set; }
    
    
    [AccessColumnSource("CSAReference")]
    public virtual string CSAReference { get; set; }
    
    
    [AccessColumnSource("PageNumber")]
    public virtual System.Nullable<double> PageNumber { get; set; }
    
    
    [AccessColumnSource("PageTotal")]
    public virtual string PageTotal { get; set; }
    
    
    [AccessColumnSource("BfwdTotal")]
    public virtual string BfwdTotal { get; set; }
    
    
    [AccessColumnSource("FinalTotal")]
    public virtual string FinalTotal { get; set; }
    
    
    [AccessColumnSource("PaymentPeriod")]
    public virtual string PaymentPeriod { get; set; }

    #endregion


		#region IDomainEntity Members 


		/// <summary>
		/// The identifier created here has Reference 0 and Name null until it is replaced through
		/// UID.
		/// </summary>
		private ViewCsaReportIdentifier uid         = new ViewCsaReportIdentifier();
		private CompanyIdentifier       parent      = new CompanyIdentifier();



		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get 
			{
						return this.uid;

			}
			
			set 
			{
				this.uid = (ViewCsaReportIdentifier) value;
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
	        this.uid = new ViewCsaReportIdentifier();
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
				return typeof(ViewCsaReportIdentifier);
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
		/// Lazy iterator: a null UID yields one error first, and the results from EntityValidator
		/// follow.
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
		/// The clone's uid is a new ViewCsaReportIdentifier with Reference 0 and Name null, so once
		/// this instance's identifier has a key, the two identifiers are not equal. The copied
		/// nullable doubles replace the constructor's zeros, nulls included.
		/// </summary>
		public virtual object Clone()
		{
      ViewCsaReportEntity cloned = new ViewCsaReportEntity();
      
      cloned.Pounds = this.Pounds;
      cloned.Pence = this.Pence;
      cloned.NormalAmount = this.NormalAmount;
      cloned.ActualAmount = this.ActualAmount;
      cloned.NINumber = this.NINumber;
      cloned.CSAReference = this.CSAReference;
      cloned.PageNumber = this.PageNumber;
      cloned.PageTotal = this.PageTotal;
      cloned.BfwdTotal = this.BfwdTotal;
      cloned.FinalTotal = this.FinalTotal;
      cloned.PaymentPeriod = this.PaymentPeriod;

      return (cloned);
		}

		/// <summary>
		/// Only the eleven properties feed the hash; the identifier's Reference and Name do not.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 37;

      Entity.Hash(ref hashCode, this.Pounds);
      Entity.Hash(ref hashCode, this.Pence);
      Entity.Hash(ref hashCode, this.NormalAmount);
      Entity.Hash(ref hashCode, this.ActualAmount);
      Entity.Hash(ref hashCode, this.NINumber);
      Entity.Hash(ref hashCode, this.CSAReference);
      Entity.Hash(ref hashCode, this.PageNumber);
      Entity.Hash(ref hashCode, this.PageTotal);
      Entity.Hash(ref hashCode, this.BfwdTotal);
      Entity.Hash(ref hashCode, this.FinalTotal);
      Entity.Hash(ref hashCode, this.PaymentPeriod);

      return hashCode;
		}
   
    #endregion

	}
}
