/*
 * Holds one weekday pattern row from sgtbl_HolidaySchemeQDPatt, whose key also carries the owning
 * holiday scheme's reference. Parent is derived from the key rather than stored separately.
 * Reading it copies uid.Reference into the cached HolidaySchemeIdentifier, and setting it writes
 * HolReference back into the key. Validate checks the UID, a PriorityOrder of at least 1 and a
 * non-null, non-empty pattern before the shared EntityValidator results.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.Security.Cryptography;

  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;
  using SDK.DomainServices;


	[AccessTableSource("sgtbl_HolidaySchemeQDPatt")]
	[MetadataType(typeof(HolidaySchemeQDPatternEntityMetadata))]
	public class HolidaySchemeQDPatternEntity : IDomainEntity
  {
    private HolidaySchemeQDPatternIdentifier uid = new HolidaySchemeQDPatternIdentifier();
    private HolidaySchemeIdentifier parent = new HolidaySchemeIdentifier();

    public virtual IIdentifier UID { get { return uid; } set { uid = (HolidaySchemeQDPatternIdentifier)value; } }

    public virtual IParentIdentifier Parent 
    { 
      get 
      { 
        // When uid is null the cached parent is returned unchanged and keeps whatever HolReference
        // it last held.
        if (uid != null)
        {
          // This narrows to short, so a Reference of 5 gives HolReference 5 here.
          parent.HolReference = (short)uid.Reference;
        }
        return parent; 
      } 
      set 
      { 
        if (uid == null)
        {
          uid = new HolidaySchemeQDPatternIdentifier();
        }
        // A null value sets the reference to 0. A non-null parent of another type makes the
        // as-cast null, and the member access then throws NullReferenceException.
        uid.Reference = value == null ? 0 : (value as HolidaySchemeIdentifier).HolReference;
      } 
    }

    public virtual bool HasParent { get { return true; } }
    
    public virtual Type IdentityType { get { return typeof(HolidaySchemeQDPatternIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(HolidaySchemeIdentifier); } }

    public HolidaySchemeQDPatternEntity()
    {
      // set default values
      SundayToSaturdayPattern = "NQQQQQN";
    }
    
    // Properties with attributes

    [StringLength(-1, MinimumLength=1, ErrorMessage="")]
    [AccessColumnSource("SunToSatPattern")]
    public virtual string SundayToSaturdayPattern { get; set; }

    public virtual object Clone()
    {
			return new HolidaySchemeQDPatternEntity
      {
				SundayToSaturdayPattern = SundayToSaturdayPattern
			};
    }

    // Validation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
      {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

      if (validationContext.ShouldValidate("(UID as HolidaySchemeQDPatternIdentifier).PriorityOrder"))
      {
        // A PriorityOrder of 0 or below yields one result and 1 passes. The result names
        // PriorityOrder, not the key expression used to ask the context.
        if (UID != null && (UID as HolidaySchemeQDPatternIdentifier).PriorityOrder < 1)
        {
          yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 1), "PriorityOrder", UID, Parent);
        }
      }

      if (validationContext.ShouldValidate("SundayToSaturdayPattern"))
      {
        if (SundayToSaturdayPattern == null)
        {
          yield return new ValidationResult("This field cannot be null.", "SundayToSaturdayPattern", UID, Parent);
        }
      }

      // The null and empty cases are exclusive, so at most one of these two pattern checks yields
      // a result.
      if (validationContext.ShouldValidate("SundayToSaturdayPattern"))
      {
        if (SundayToSaturdayPattern != null && SundayToSaturdayPattern == String.Empty)
        {
          yield return new ValidationResult("This field cannot be empty.", "SundayToSaturdayPattern", UID, Parent);
        }
      }

			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
    }

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, SundayToSaturdayPattern);
			return hashCode;
		}
  }
}
