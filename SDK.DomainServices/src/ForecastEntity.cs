/*
 * Holds one forecast row mapped to the sgtbl_Forecast table, keyed by a ForecastIdentifier and
 * owned by a CompanyIdentifier parent. Validate runs lazily, so nothing is checked until the
 * caller enumerates it. It checks the UID and each string field the context asks for, then appends
 * the results of the shared EntityValidator. Clone and GetHashCode work only on the six data
 * properties, so two entities with equal data hash alike whatever their keys.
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


	[AccessTableSource("sgtbl_Forecast")]
	[MetadataType(typeof(ForecastEntityMetadata))]
	public class ForecastEntity : IDomainEntity
  {
    /// <summary>
    /// Both fields start non-null, so UID and Parent return objects on a new entity before anything
    /// is assigned.
    /// </summary>
    private ForecastIdentifier uid = new ForecastIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();

    /// <summary>
    /// The setter casts, so assigning an identifier of another type throws InvalidCastException. A
    /// null is stored as is and is later reported by Validate.
    /// </summary>
    public virtual IIdentifier UID { get { return uid; } set { uid = (ForecastIdentifier)value; } }

    public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) { uid = new ForecastIdentifier(); } } }

    public virtual bool HasParent { get { return true; } }
    
    public virtual Type IdentityType { get { return typeof(ForecastIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    public ForecastEntity()
    {
      // set default values
      TypeOfChange = (byte)0;
      AmountOfChange = (double)0;
    }
    
    // Properties with attributes

    [StringLength(-1, MinimumLength=1, ErrorMessage="")]
    [AccessColumnSource("PaymentName")]
    public virtual string PaymentName { get; set; }

    [StringLength(-1, MinimumLength=1, ErrorMessage="")]
    [AccessColumnSource("NameOfChange")]
    public virtual string NameOfChange { get; set; }

    [AccessColumnSource("TypeOfChange")]
    public virtual byte? TypeOfChange { get; set; }

    [StringLength(-1, MinimumLength=1, ErrorMessage="")]
    [AccessColumnSource("DeptCCName")]
    public virtual string DeptCCName { get; set; }

    [AccessColumnSource("AmountOfChange")]
    public virtual double? AmountOfChange { get; set; }

    [StringLength(-1, MinimumLength=1, ErrorMessage="")]
    [AccessColumnSource("DeptCCUserDefRef")]
    public virtual string DeptCCUserDefRef { get; set; }

    public virtual object Clone()
    {
			// The copy carries only the data properties; uid and parent in the new object come
			// from its field initializers.
			return new ForecastEntity
      {
				TypeOfChange = TypeOfChange,
				AmountOfChange = AmountOfChange,
				PaymentName = PaymentName,
				NameOfChange = NameOfChange,
				DeptCCName = DeptCCName,
				DeptCCUserDefRef = DeptCCUserDefRef
			};
    }

    // Validation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
      {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

      // Each string check fires only on an empty string and null passes: with PaymentName = "" one
      // result is yielded, and with null none.
      if (validationContext.ShouldValidate("PaymentName"))
      {
        if ( PaymentName != null && PaymentName == String.Empty)
        {
          yield return new ValidationResult("This field cannot be empty.", "PaymentName", UID, Parent);
        }
      }

      if (validationContext.ShouldValidate("NameOfChange"))
      {
        if ( NameOfChange != null && NameOfChange == String.Empty)
        {
          yield return new ValidationResult("This field cannot be empty.", "NameOfChange", UID, Parent);
        }
      }

      if (validationContext.ShouldValidate("DeptCCName"))
      {
        if ( DeptCCName != null && DeptCCName == String.Empty)
        {
          yield return new ValidationResult("This field cannot be empty.", "DeptCCName", UID, Parent);
        }
      }

      if (validationContext.ShouldValidate("DeptCCUserDefRef"))
      {
        if ( DeptCCUserDefRef != null && DeptCCUserDefRef == String.Empty)
        {
          yield return new ValidationResult("This field cannot be empty.", "DeptCCUserDefRef", UID, Parent);
        }
      }

			// Results from EntityValidator come after this class's own checks, so callers see the
			// UID and field errors first.
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
    }

		public override int GetHashCode()
		{
			// The seed 37 is passed by reference through Entity.Hash once per data property, in
			// this fixed order; the UID is not included.
			int hashCode = 37;
			Entity.Hash(ref hashCode, TypeOfChange);
			Entity.Hash(ref hashCode, AmountOfChange);
			Entity.Hash(ref hashCode, PaymentName);
			Entity.Hash(ref hashCode, NameOfChange);
			Entity.Hash(ref hashCode, DeptCCName);
			Entity.Hash(ref hashCode, DeptCCUserDefRef);
			return hashCode;
		}
  }
}
