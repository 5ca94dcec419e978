/*
 * Maps one row of a payslip contact source to a mutable entity holding name fields, five address
 * lines, postcode, country code and country, and the electronic payslip settings with a UserID. It
 * is tied to a ViewCurrentPayslipContactDetailsIdentifier keyed by Reference and to a
 * CompanyIdentifier, both created with the instance. The constructor sets the flag and UserID.
 * Clone rebuilds through it and copies all eighteen properties, GetHashCode folds the same
 * eighteen from 37, and Validate checks the UID and then passes on the results of EntityValidator.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using SDK.CrossCutting;
  using SDK.DomainServices.Interfaces;
  using System.ComponentModel.DataAnnotations;

  [MetadataType(typeof(ViewCurrentPayslipContactDetailsEntityMetadata))]
  [AccessTableSource("view_currentpayslipcontactdetails")]
  public class ViewCurrentPayslipContactDetailsEntity: IDomainEntity 
  {
    #region Constructors

    /// <summary>
    /// UserID starts at 0, not null, and UseElectronicPayslip at false;
    /// ElectronicPaySlipAgreementDate and all strings start null.
    /// </summary>
    public ViewCurrentPayslipContactDetailsEntity()
    {
      this.UseElectronicPayslip = ((bool)(false));
      this.UserID = ((System.Nullable<int>)(0));
    }

    #endregion

    #region Properties
    
    
    [AccessColumnSource("Surname")]
    public virtual string Surname { get; set; }
    
    
    [AccessColumnSource("Forename")]
    public virtual string Forename { get; set; }
    
    
    /// <summary>
    /// TitleAndName is held separately from Title, Forename and Surname. Nothing here composes it
    /// from them, so each must be set directly.
    /// </summary>
    [AccessColumnSource("Title")]
    public virtual string Title { get; set; }
    
    
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("TitleAndName")]
    public virtual string TitleAndName { get; set; }
    
    
    [AccessColumnSource("Initials")]
    public virtual string Initials { get; set; }
    
    
    [AccessColumnSource("Address1")]
    public virtual string Address1 { get; set; }
    
    
    [AccessColumnSource("Address2")]
    public virtual string Address2 { get; set; }
    
    
    [AccessColumnSource("Address3")]
    public virtual string Address3 { get; set; }
    
    
    [AccessColumnSource("Address4")]
    public virtual string Address4 { get; set; }
    
    
    [AccessColumnSource("Address5")]
    public virtual string Address5 { get; set; }
    
    
    [AccessColumnSource("Postcode")]
    public virtual string Postcode { get; set; }
    
    
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("CountryCode")]
    public virtual string CountryCode { get; set; }
    
    
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("Country")]
    public virtual string Country { get; set; }
    
    
    [AccessColumnSource("UseElectronicPayslip")]
    public virtual bool UseElectronicPayslip { get; set; }
    
    
    /// <summary>
    /// Nullable, so an instance can carry UseElectronicPayslip without an agreement date; the class
    /// does not link the two.
    /// </summary>
    [AccessColumnSource("ElectronicPaySlipAgreementDate")]
    public virtual System.Nullable<System.DateTime> ElectronicPaySlipAgreementDate { get; set; }
    
    
    [AccessColumnSource("ElectronicPayslipEmailAddress")]
    public virtual string ElectronicPayslipEmailAddress { get; set; }
    
    
    [AccessColumnSource("ElectronicPayslipPassword")]
    public virtual string ElectronicPayslipPassword { get; set; }
    
    
    [AccessColumnSource("UserID")]
    public virtual System.Nullable<int> UserID { get; set; }

    #endregion


		#region IDomainEntity Members 


		/// <summary>
		/// The identifier made here has Reference 0 until a different one is assigned through UID.
		/// </summary>
		private ViewCurrentPayslipContactDetailsIdentifier uid         = new ViewCurrentPayslipContactDetailsIdentifier();
		private CompanyIdentifier                          parent      = new CompanyIdentifier();



		/// <summary>
		/// The setter casts: null is stored and later reported by Validate, while any other
		/// identifier type throws InvalidCastException.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get 
			{
						return this.uid;

			}
			
			set 
			{
				this.uid = (ViewCurrentPayslipContactDetailsIdentifier) value;
			}
		}
      
		/// <summary>
		/// Assigning Parent leaves the stored CompanyIdentifier unchanged and only restores a null
		/// uid.
		/// </summary>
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
	        this.uid = new ViewCurrentPayslipContactDetailsIdentifier();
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
				return typeof(ViewCurrentPayslipContactDetailsIdentifier);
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
		/// Lazy, so nothing runs until enumeration; with a null UID the first result is the UID
		/// error, followed by the results from EntityValidator.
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
		/// A clone carries a fresh identifier with Reference 0, so copying a row's contact details
		/// does not copy its key. A source UserID of null stays null in the clone rather than
		/// taking the constructor's 0.
		/// </summary>
		public virtual object Clone()
		{
      ViewCurrentPayslipContactDetailsEntity cloned = new ViewCurrentPayslipContactDetailsEntity();
      
      cloned.Surname = this.Surname;
      cloned.Forename = this.Forename;
      cloned.Title = this.Title;
      cloned.TitleAndName = this.TitleAndName;
      cloned.Initials = this.Initials;
      cloned.Address1 = this.Address1;
      cloned.Address2 = this.Address2;
      cloned.Address3 = this.Address3;
      cloned.Address4 = this.Address4;
      cloned.Address5 = this.Address5;
      cloned.Postcode = this.Postcode;
      cloned.CountryCode = this.CountryCode;
      cloned.Country = this.Country;
      cloned.UseElectronicPayslip = this.UseElectronicPayslip;
      cloned.ElectronicPaySlipAgreementDate = this.ElectronicPaySlipAgreementDate;
      cloned.ElectronicPayslipEmailAddress = this.ElectronicPayslipEmailAddress;
      cloned.ElectronicPayslipPassword = this.ElectronicPayslipPassword;
      cloned.UserID = this.UserID;

      return (cloned);
		}

		/// <summary>
		/// Hashes the eighteen properties by passing the running value by ref to Entity.Hash,
		/// starting at 37. The identifier takes no part, so its Reference has no effect on the
		/// result.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 37;

      Entity.Hash(ref hashCode, this.Surname);
      Entity.Hash(ref hashCode, this.Forename);
      Entity.Hash(ref hashCode, this.Title);
      Entity.Hash(ref hashCode, this.TitleAndName);
      Entity.Hash(ref hashCode, this.Initials);
      Entity.Hash(ref hashCode, this.Address1);
      Entity.Hash(ref hashCode, this.Address2);
      Entity.Hash(ref hashCode, this.Address3);
      Entity.Hash(ref hashCode, this.Address4);
      Entity.Hash(ref hashCode, this.Address5);
      Entity.Hash(ref hashCode, this.Postcode);
      Entity.Hash(ref hashCode, this.CountryCode);
      Entity.Hash(ref hashCode, this.Country);
      Entity.Hash(ref hashCode, this.UseElectronicPayslip);
      Entity.Hash(ref hashCode, this.ElectronicPaySlipAgreementDate);
      Entity.Hash(ref hashCode, this.ElectronicPayslipEmailAddress);
      Entity.Hash(ref hashCode, this.ElectronicPayslipPassword);
      Entity.Hash(ref hashCode, this.UserID);

      return hashCode;
		}
   
    #endregion

	}
}
