/*
 * Maps a cost-centre row with two string properties, CCReference and CCName, to an entity tied to
 * a keyless ViewCostCentresIdentifier and a CompanyIdentifier made with the instance. Clone copies
 * both properties onto a new instance, and GetHashCode folds them from a start of 37. Validate
 * reports a null UID before passing on the results of EntityValidator.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using SDK.CrossCutting;
  using SDK.DomainServices.Interfaces;
  using System.ComponentModel.DataAnnotations;

  [MetadataType(typeof(ViewCostCentresEntityMetadata))]
  [AccessTableSource("view_costcentres")]
  public class ViewCostCentresEntity: IDomainEntity 
  {
    #region Constructors

    public ViewCostCentresEntity()
    {
    }

    #endregion

    #region Properties
    
    
    [StringLength(-1, MinimumLength = 0, ErrorMessage="")]
    [AccessColumnSource("CCReference")]
    public virtual string CCReference { get; set; }
    
    
    [StringLength(-1, MinimumLength = 0, ErrorMessage="")]
    [AccessColumnSource("CCName")]
    public virtual string CCName { get; set; }

    #endregion


		#region IDomainEntity Members 


		private ViewCostCentresIdentifier uid         = new ViewCostCentresIdentifier();
		private CompanyIdentifier         parent      = new CompanyIdentifier();



		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get 
			{
						return this.uid;

			}
			
			// Setting UID to null passes the cast and makes Validate report a missing UID; a
			// different identifier type throws InvalidCastException.
			set 
			{
				this.uid = (ViewCostCentresIdentifier) value;
			}
		}
      
		/// <summary>
		/// Assigning Parent keeps the existing CompanyIdentifier and only replaces a null uid.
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
	        this.uid = new ViewCostCentresIdentifier();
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
				return typeof(ViewCostCentresIdentifier);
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
		/// Lazy: the UID check and the EntityValidator call run only when the result is enumerated.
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
		/// uid and parent are not copied; the clone gets new ones from the field initializers.
		/// </summary>
		public virtual object Clone()
		{
      ViewCostCentresEntity cloned = new ViewCostCentresEntity();
      
      cloned.CCReference = this.CCReference;
      cloned.CCName = this.CCName;

      return (cloned);
		}

		public override int GetHashCode()
		{
			int hashCode = 37;

      Entity.Hash(ref hashCode, this.CCReference);
      Entity.Hash(ref hashCode, this.CCName);

      return hashCode;
		}
   
    #endregion

	}
}
