/*
 * Maps one row of a contact-address source into a mutable entity of string properties, each tagged
 * with a column name equal to the property name, and ties it to a ViewContactAddressIdentifier and
 * a CompanyIdentifier created with the instance. Construction seeds the Sage contact fields. Clone
 * rebuilds through that constructor and then copies every property. GetHashCode folds all
 * properties into one value, and Validate checks the UID before passing on the results of
 * EntityValidator. Clone never copies the identifier or parent, so a clone starts with fresh ones.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using SDK.CrossCutting;
  using SDK.DomainServices.Interfaces;
  using System.ComponentModel.DataAnnotations;

  /// <summary>
  /// MetadataType points data-annotation lookups at ViewContactAddressEntityMetadata, which
  /// declares no members and so adds no attributes; the table attribute names view_contactaddress
  /// as the source.
  /// </summary>
  [MetadataType(typeof(ViewContactAddressEntityMetadata))]
  [AccessTableSource("view_contactaddress")]
  public class ViewContactAddressEntity: IDomainEntity 
  {
    #region Constructors

    /// <summary>
    /// Seeds six of the Sage fields with fixed text, so a new instance carries them, and so does
    /// every clone before its copy step. SageAddr3 to SageAddr5 stay null, and any value set later
    /// replaces these.
    /// </summary>
    public ViewContactAddressEntity()
    {
      this.SageAddr1 = "1 Example Park";
      this.SageAddr2 = "Exampleton";
      this.SageTel = "01632 960000";
      this.SagePostCode = "ZZ1 1ZZ";
      this.SageFax = "01632 960001";
      this.SageEMail = "support@payroll-vendor.example";
    }

    #endregion

    #region Properties
    
    
    /// <summary>
    /// Each property below is a plain auto-property whose AccessColumnSource name matches the
    /// property name; none carries a length or required rule of its own.
    /// </summary>
    [AccessColumnSource("TaxRef")]
    public virtual string TaxRef { get; set; }
    
    
    [AccessColumnSource("IRAddr1")]
    public virtual string IRAddr1 { get; set; }
    
    
    [AccessColumnSource("IRAddr2")]
    public virtual string IRAddr2 { get; set; }
    
    
    [AccessColumnSource("IRAddr3")]
    public virtual string IRAddr3 { get; set; }
    
    
    [AccessColumnSource("IRAddr4")]
    public virtual string IRAddr4 { get; set; }
    
    
    [AccessColumnSource("IRAddr5")]
    public virtual string IRAddr5 { get; set; }
    
    
    [AccessColumnSource("IRPostcode")]
    public virtual string IRPostcode { get; set; }
    
    
    [AccessColumnSource("IRContact")]
    public virtual string IRContact { get; set; }
    
    
    [AccessColumnSource("IRTel")]
    public virtual string IRTel { get; set; }
    
    
    [AccessColumnSource("DSSAddr1")]
    public virtual string DSSAddr1 { get; set; }
    
    
    [AccessColumnSource("DSSAddr2")]
    public virtual string DSSAddr2 { get; set; }
    
    
    [AccessColumnSource("DSSAddr3")]
    public virtual string DSSAddr3 { get; set; }
    
    
    [AccessColumnSource("DSSAddr4")]
    public virtual string DSSAddr4 { get; set; }
    
    
    [AccessColumnSource("DSSAddr5")]
    public virtual string DSSAddr5 { get; set; }
    
    
    [AccessColumnSource("DSSPostcode")]
    public virtual string DSSPostcode { get; set; }
    
    
    [AccessColumnSource("DSSContact")]
    public virtual string DSSContact { get; set; }
    
    
    [AccessColumnSource("DSSTel")]
    public virtual string DSSTel { get; set; }
    
    
    [AccessColumnSource("SageAddr1")]
    public virtual string SageAddr1 { get; set; }
    
    
    [AccessColumnSource("SageAddr2")]
    public virtual string SageAddr2 { get; set; }
    
    
    [AccessColumnSource("SageAddr3")]
    public virtual string SageAddr3 { get; set; }
    
    
    [AccessColumnSource("SageAddr4")]
    public virtual string SageAddr4 { get; set; }
    
    
    [AccessColumnSource("SageAddr5")]
    public virtual string SageAddr5 { get; set; }
    
    
    [AccessColumnSource("SageTel")]
    public virtual string SageTel { get; set; }
    
    
    [AccessColumnSource("SagePostCode")]
    public virtual string SagePostCode { get; set; }
    
    
    [AccessColumnSource("SageFax")]
    public virtual string SageFax { get; set; }
    
    
    [AccessColumnSource("SageEMail")]
    public virtual string SageEMail { get; set; }
    
    
    [AccessColumnSource("IRFax")]
    public virtual string IRFax { get; set; }
    
    
    [AccessColumnSource("IREMail")]
    public virtual string IREMail { get; set; }
    
    
    [AccessColumnSource("DSSFax")]
    public virtual string DSSFax { get; set; }
    
    
    [AccessColumnSource("DSSEMail")]
    public virtual string DSSEMail { get; set; }
    
    
    [AccessColumnSource("DSSRef")]
    public virtual string DSSRef { get; set; }

    #endregion


		#region IDomainEntity Members 


		/// <summary>
		/// Both fields are created with the instance, so UID and Parent are non-null until UID is
		/// explicitly set to null.
		/// </summary>
		private ViewContactAddressIdentifier uid         = new ViewContactAddressIdentifier();
		private CompanyIdentifier            parent      = new CompanyIdentifier();



		/// <summary>
		/// The setter casts to ViewContactAddressIdentifier: null is accepted and stored, while any
		/// other IIdentifier type throws InvalidCastException.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get 
			{
						return this.uid;

			}
			
			set 
			{
				this.uid = (ViewContactAddressIdentifier) value;
			}
		}
      
		/// <summary>
		/// Reading returns the CompanyIdentifier made at construction. Assigning does not store the
		/// given value and only replaces a null uid with a new identifier, so Parent returns the
		/// same object before and after a set.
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
	        this.uid = new ViewContactAddressIdentifier();
	      }
			}
		}
		

		/// <summary>
		/// Fixed at true, matching the parent field, which this class always keeps populated.
		/// </summary>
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
				return typeof(ViewContactAddressIdentifier);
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
		/// Runs lazily, so nothing is checked until the result is enumerated. A null UID yields one
		/// error naming the UID member first, followed by every result from
		/// EntityValidator.Validate in its own order; a non-null UID yields only those.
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
		/// Builds through the constructor, so the Sage defaults are set and then overwritten by the
		/// copied values, nulls included: a source with SageTel null gives a clone with SageTel
		/// null. uid and parent come from the field initializers, not from this instance.
		/// </summary>
		public virtual object Clone()
		{
      ViewContactAddressEntity cloned = new ViewContactAddressEntity();
      
      cloned.TaxRef = this.TaxRef;
      cloned.IRAddr1 = this.IRAddr1;
      cloned.IRAddr2 = this.IRAddr2;
      cloned.IRAddr3 = this.IRAddr3;
      cloned.IRAddr4 = this.IRAddr4;
      cloned.IRAddr5 = this.IRAddr5;
      cloned.IRPostcode = this.IRPostcode;
      cloned.IRContact = this.IRContact;
      cloned.IRTel = this.IRTel;
      cloned.DSSAddr1 = this.DSSAddr1;
      cloned.DSSAddr2 = this.DSSAddr2;
      cloned.DSSAddr3 = this.DSSAddr3;
      cloned.DSSAddr4 = this.DSSAddr4;
      cloned.DSSAddr5 = this.DSSAddr5;
      cloned.DSSPostcode = this.DSSPostcode;
      cloned.DSSContact = this.DSSContact;
      cloned.DSSTel = this.DSSTel;
      cloned.SageAddr1 = this.SageAddr1;
      cloned.SageAddr2 = this.SageAddr2;
      cloned.SageAddr3 = this.SageAddr3;
      cloned.SageAddr4 = this.SageAddr4;
      cloned.SageAddr5 = this.SageAddr5;
      cloned.SageTel = this.SageTel;
      cloned.SagePostCode = this.SagePostCode;
      cloned.SageFax = this.SageFax;
      cloned.SageEMail = this.SageEMail;
      cloned.IRFax = this.IRFax;
      cloned.IREMail = this.IREMail;
      cloned.DSSFax = this.DSSFax;
      cloned.DSSEMail = this.DSSEMail;
      cloned.DSSRef = this.DSSRef;

      return (cloned);
		}

		/// <summary>
		/// Starts at 37 and passes the running value by ref to Entity.Hash once per property, in
		/// declaration order; uid and parent take no part. The result changes whenever any property
		/// changes, so an instance held in a hash-based set should not be altered.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 37;

      Entity.Hash(ref hashCode, this.TaxRef);
      Entity.Hash(ref hashCode, this.IRAddr1);
      Entity.Hash(ref hashCode, this.IRAddr2);
      Entity.Hash(ref hashCode, this.IRAddr3);
      Entity.Hash(ref hashCode, this.IRAddr4);
      Entity.Hash(ref hashCode, this.IRAddr5);
      Entity.Hash(ref hashCode, this.IRPostcode);
      Entity.Hash(ref hashCode, this.IRContact);
      Entity.Hash(ref hashCode, this.IRTel);
      Entity.Hash(ref hashCode, this.DSSAddr1);
      Entity.Hash(ref hashCode, this.DSSAddr2);
      Entity.Hash(ref hashCode, this.DSSAddr3);
      Entity.Hash(ref hashCode, this.DSSAddr4);
      Entity.Hash(ref hashCode, this.DSSAddr5);
      Entity.Hash(ref hashCode, this.DSSPostcode);
      Entity.Hash(ref hashCode, this.DSSContact);
      Entity.Hash(ref hashCode, this.DSSTel);
      Entity.Hash(ref hashCode, this.SageAddr1);
      Entity.Hash(ref hashCode, this.SageAddr2);
      Entity.Hash(ref hashCode, this.SageAddr3);
      Entity.Hash(ref hashCode, this.SageAddr4);
      Entity.Hash(ref hashCode, this.SageAddr5);
      Entity.Hash(ref hashCode, this.SageTel);
      Entity.Hash(ref hashCode, this.SagePostCode);
      Entity.Hash(ref hashCode, this.SageFax);
      Entity.Hash(ref hashCode, this.SageEMail);
      Entity.Hash(ref hashCode, this.IRFax);
      Entity.Hash(ref hashCode, this.IREMail);
      Entity.Hash(ref hashCode, this.DSSFax);
      Entity.Hash(ref hashCode, this.DSSEMail);
      Entity.Hash(ref hashCode, this.DSSRef);

      return hashCode;
		}
   
    #endregion

	}
}
