/*
 * Holds an HMRC bank account row from sgtbl_IRBankAccount, keyed by an HMRCBankAccountIdentifier
 * under a CompanyIdentifier parent, with a nested AddressEntity. Clone copies the four string
 * columns and copies the address through Entity.NestedClone. Validate requires a non-null
 * OfficeName in the key and caps Country at 30 characters, then appends the shared EntityValidator
 * results.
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


	[AccessTableSource("sgtbl_IRBankAccount")]
	[MetadataType(typeof(HMRCBankAccountEntityMetadata))]
  public class HMRCBankAccountEntity : IDomainEntity
  {
    private HMRCBankAccountIdentifier uid = new HMRCBankAccountIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();

    public virtual IIdentifier UID { get { return uid; } set { uid = (HMRCBankAccountIdentifier)value; } }

    public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) { uid = new HMRCBankAccountIdentifier(); } } }

    public virtual bool HasParent { get { return true; } }
    
    public virtual Type IdentityType { get { return typeof(HMRCBankAccountIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    public HMRCBankAccountEntity()
    {
      // Address starts non-null, so Clone has a fresh target object to pass to Entity.NestedClone.
      Address = new AddressEntity();
    }
    
    public virtual AddressEntity Address { get; set; }

    [AccessColumnSource("SortCode")]
    public virtual string SortCode { get; set; }

    [AccessColumnSource("AccountNumber")]
    public virtual string AccountNumber { get; set; }

    [AccessColumnSource("AccountName")]
    public virtual string AccountName { get; set; }

    [StringLength(30, MinimumLength=-1, ErrorMessage="")]
    [AccessColumnSource("Country")]
    public virtual string Country { get; set; }

    public virtual object Clone()
    {
			var newEntity = new HMRCBankAccountEntity
      {
				SortCode = SortCode,
				AccountNumber = AccountNumber,
				AccountName = AccountName,
				Country = Country
			};
			// The new entity's own Address is the target and this Address is the source; whatever
			// NestedClone returns replaces the target.
			newEntity.Address = Entity.NestedClone<AddressEntity>(newEntity.Address, Address, true);
			return newEntity;
    }

    // Validation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
      {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

      // The key string is passed verbatim to ShouldValidate and is reused as the member name in
      // the result.
      if (validationContext.ShouldValidate("(UID as HMRCBankAccountIdentifier).OfficeName"))
      {
        // The UID != null test guards the cast, so when UID is null only the UID error above is
        // yielded.
        if (UID != null && (UID as HMRCBankAccountIdentifier).OfficeName == null)
        {
          yield return new ValidationResult("This field cannot be null.", "(UID as HMRCBankAccountIdentifier).OfficeName", UID, Parent);
        }
      }

      if (validationContext.ShouldValidate("Country"))
      {
        // A Country of 30 characters passes and one of 31 yields a result; null and empty values
        // skip the length test.
        if (!String.IsNullOrEmpty( Country ) && Country.Length > 30)
        {
          yield return new ValidationResult(String.Format("This field has a maximum length of {0}.", 30), "Country", UID, Parent);
        }
      }

			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
    }

		public override int GetHashCode()
		{
			// Only the four string columns feed the hash; Address and the key are left out.
			int hashCode = 37;
			Entity.Hash(ref hashCode, SortCode);
			Entity.Hash(ref hashCode, AccountNumber);
			Entity.Hash(ref hashCode, AccountName);
			Entity.Hash(ref hashCode, Country);
			return hashCode;
		}
  }
}
