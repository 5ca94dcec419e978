/*
 * Row of sgtbl_HealthCheckSettings whose only data lives in its HealthCheckSettingsIdentifier key;
 * the entity itself has no mapped properties. Validate checks only that UID is set and then yields
 * the shared EntityValidator results.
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


	[AccessTableSource("sgtbl_HealthCheckSettings")]
	[MetadataType(typeof(HealthCheckSettingsEntityMetadata))]
  public class HealthCheckSettingsEntity : IDomainEntity
  {
    private HealthCheckSettingsIdentifier uid = new HealthCheckSettingsIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();

    public virtual IIdentifier UID { get { return uid; } set { uid = (HealthCheckSettingsIdentifier)value; } }

    public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) { uid = new HealthCheckSettingsIdentifier(); } } }

    public virtual bool HasParent { get { return true; } }
    
    public virtual Type IdentityType { get { return typeof(HealthCheckSettingsIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    public HealthCheckSettingsEntity()
    {
    }

    public virtual object Clone()
    {
      // With no data properties there is nothing to copy, so the new object gets its default key
      // and parent from the field initializers.
      return new HealthCheckSettingsEntity{ };
    }

    // Validation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if (UID == null)
      {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
    }

		public override int GetHashCode()
		{
			// Every instance hashes to 37, the seed the other entities start from, because there
			// is no data property to fold in.
			return 37;
		}
  }
}
