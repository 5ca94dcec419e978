using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using System.Collections.Generic;

namespace SDK.DomainServices
{
	/// <summary>
	/// This is the entity class to represent the SubmissionSettingEntity entity.
	/// </summary>
	[AccessTableSource("sgtbl_SubmissionSettings")]
	[MetadataType(typeof(SubmissionSettingEntityMetadata))]
	public class SubmissionSettingEntity : IDomainEntity
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SubmissionSettingEntity class.
		/// </summary>
		public SubmissionSettingEntity()
		{
			// Contact and AgentAddress start as empty objects so Clone always has a non-null
			// target to hand to Entity.NestedClone.
			Contact = new ContactDetailsEntity();
			AgentAddress = new AddressEntity();
			SubmitAsAgent = false;
			SupressMessages = false;
			ClearCarFlag = false;
			CheckForNewMessages = false;
			// AutoUpdateCheck is the only flag here that defaults to true; every other flag starts
			// false.
			AutoUpdateCheck = true;
			OnOrBeforeRelaxation = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Typed as the concrete identifier so Clone and equality work with the ID key; the UID
		/// property exposes it only as IIdentifier.
		/// </summary>
		private SubmissionSettingIdentifier uid = new SubmissionSettingIdentifier();

		/// <summary>
		/// Gets or sets the value of the UID identifier.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return uid; }
			// The cast means only a SubmissionSettingIdentifier or null can be assigned; any other
			// IIdentifier throws InvalidCastException.
			set { uid = (SubmissionSettingIdentifier)value; }
		}

		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>
		/// Gets or sets the value of the Parent identifier.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return parent; }
			// The assigned value is never stored. Parent always returns the CompanyIdentifier
			// created with the instance, and the setter only replaces a null uid.
			set { if (uid == null) { uid = new SubmissionSettingIdentifier(); } }
		}

		/// <summary>
		/// Gets a value indicating whether this entity is defined at the parent entity, i.e. the owner of the collection.
		/// </summary>
		public virtual bool HasParent
		{
			// Always true: a submission setting always belongs to a company.
			get{ return true; }
		}

		/// <summary>
		/// Returns the type of the identity class.
		/// </summary>
		public virtual Type IdentityType
		{
			get { return typeof(SubmissionSettingIdentifier); }
		}

		/// <summary>
		/// Returns the type of the parent identity class.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}
		
		/// <summary>
		/// Gets or sets the value of the related Contact entity.
		/// </summary>
		/// <value>The value of the Contact entity.</value>
		public virtual ContactDetailsEntity Contact
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the related AgentAddress entity.
		/// </summary>
		/// <value>The value of the AgentAddress entity.</value>
		public virtual AddressEntity AgentAddress
		{ get; set; }

		/// <summary>
		/// Gets or sets the value of the DigitalCertificate entity property.
		/// </summary>
		/// <value>The value of the DigitalCertificate entity property.</value>
		[AccessColumnSource("DigitalCertificate")]
		[StringLength(255, MinimumLength = -1, ErrorMessage = "")]
		public virtual string DigitalCertificate
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the UserName entity property.
		/// </summary>
		/// <value>The value of the UserName entity property.</value>
		[AccessColumnSource("UserName")]
		[StringLength(50, MinimumLength = 1, ErrorMessage = "")]
		public virtual string UserName
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the Password entity property.
		/// </summary>
		/// <value>The value of the Password entity property.</value>
		[AccessColumnSource("Password")]
		[StringLength(50, MinimumLength = 1, ErrorMessage = "")]
		public virtual string Password
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the ContactTitle entity property.
		/// </summary>
		/// <value>The value of the ContactTitle entity property.</value>
		[AccessColumnSource("ContactTitle")]
		[StringLength(50, MinimumLength = 1, ErrorMessage = "")]
		public virtual string ContactTitle
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the ContactForenames entity property.
		/// </summary>
		/// <value>The value of the ContactForenames entity property.</value>
		[AccessColumnSource("ContactForenames")]
		[StringLength(50, MinimumLength = 1, ErrorMessage = "")]
		public virtual string ContactForenames
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the ContactSurname entity property.
		/// </summary>
		/// <value>The value of the ContactSurname entity property.</value>
		[AccessColumnSource("ContactSurname")]
		[StringLength(50, MinimumLength = 1, ErrorMessage = "")]
		public virtual string ContactSurname
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the SubmitAsAgent entity property.
		/// </summary>
		/// <value>The value of the SubmitAsAgent entity property.</value>
		[AccessColumnSource("SubmitAsAgent")]
		public virtual bool SubmitAsAgent
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the AgentName entity property.
		/// </summary>
		/// <value>The value of the AgentName entity property.</value>
		[AccessColumnSource("AgentName")]
		[StringLength(50, MinimumLength = -1, ErrorMessage = "")]
		public virtual string AgentName
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the AgentCountry entity property.
		/// </summary>
		/// <value>The value of the AgentCountry entity property.</value>
		[AccessColumnSource("AgentCountry")]
		[StringLength(50, MinimumLength = -1, ErrorMessage = "")]
		public virtual string AgentCountry
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the SupressMessages entity property.
		/// </summary>
		/// <value>The value of the SupressMessages entity property.</value>
		[AccessColumnSource("SupressMessages")]
		public virtual bool SupressMessages
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the ClearCarFlag entity property.
		/// </summary>
		/// <value>The value of the ClearCarFlag entity property.</value>
		[AccessColumnSource("ClearCarFlag")]
		public virtual bool ClearCarFlag
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the CheckForNewMessages entity property.
		/// </summary>
		/// <value>The value of the CheckForNewMessages entity property.</value>
		[AccessColumnSource("CheckForNewMessages")]
		public virtual bool CheckForNewMessages
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the AutoUpdateCheck entity property.
		/// </summary>
		/// <value>The value of the AutoUpdateCheck entity property.</value>
		[AccessColumnSource("AutoUpdateCheck")]
		public virtual bool AutoUpdateCheck
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the AgentContactForename entity property.
		/// </summary>
		/// <value>The value of the AgentContactForename entity property.</value>
		[AccessColumnSource("AgentContactForename")]
		[StringLength(50, MinimumLength = -1, ErrorMessage = "")]
		public virtual string AgentContactForename
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the AgentContactSurname entity property.
		/// </summary>
		/// <value>The value of the AgentContactSurname entity property.</value>
		[AccessColumnSource("AgentContactSurname")]
		[StringLength(50, MinimumLength = -1, ErrorMessage = "")]
		public virtual string AgentContactSurname
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the OnOrBeforeRelaxation entity property.
		/// </summary>
		/// <value>The value of the OnOrBeforeRelaxation entity property.</value>
		[AccessColumnSource("OnOrBeforeRelaxation")]
		public virtual bool OnOrBeforeRelaxation
		{ get; set; }

		#endregion

		#region Validation

		/// <summary>
		/// Validates the entity's properties.
		/// </summary>
		/// <param name="validationContext">The context that decides which properties are validated.</param>
		/// <returns>The validation failures found.</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// uid can only be null if null was assigned through UID, since the field starts with a
			// new identifier.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			// Optional field: null or empty passes, and only a value over 255 characters is
			// reported.
			if (validationContext.ShouldValidate("DigitalCertificate") && !string.IsNullOrEmpty(DigitalCertificate) && DigitalCertificate.Length > 255)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 255), "DigitalCertificate", UID, Parent);
			}
			// Required field: null or empty is reported as failing the minimum length of 1. The
			// maximum of 50 is checked only when a value is present, so at most one result is
			// produced per field.
			if (validationContext.ShouldValidate("UserName"))
			{
				if (string.IsNullOrEmpty(UserName))
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 1), "UserName", UID, Parent);
				else if (UserName.Length > 50)
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "UserName", UID, Parent);
			}
			if (validationContext.ShouldValidate("Password"))
			{
				if (string.IsNullOrEmpty(Password))
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 1), "Password", UID, Parent);
				else if (Password.Length > 50)
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "Password", UID, Parent);
			}
			if (validationContext.ShouldValidate("ContactTitle"))
			{
				if (string.IsNullOrEmpty(ContactTitle))
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 1), "ContactTitle", UID, Parent);
				else if (ContactTitle.Length > 50)
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "ContactTitle", UID, Parent);
			}
			if (validationContext.ShouldValidate("ContactForenames"))
			{
				if (string.IsNullOrEmpty(ContactForenames))
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 1), "ContactForenames", UID, Parent);
				else if (ContactForenames.Length > 50)
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "ContactForenames", UID, Parent);
			}
			if (validationContext.ShouldValidate("ContactSurname"))
			{
				if (string.IsNullOrEmpty(ContactSurname))
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 1), "ContactSurname", UID, Parent);
				else if (ContactSurname.Length > 50)
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "ContactSurname", UID, Parent);
			}
			// The agent fields are optional even when SubmitAsAgent is true; these checks ignore
			// that flag.
			if (validationContext.ShouldValidate("AgentName") && !string.IsNullOrEmpty(AgentName) && AgentName.Length > 50)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "AgentName", UID, Parent);
			}
			if (validationContext.ShouldValidate("AgentCountry") && !string.IsNullOrEmpty(AgentCountry) && AgentCountry.Length > 50)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "AgentCountry", UID, Parent);
			}
			if (validationContext.ShouldValidate("AgentContactForename") && !string.IsNullOrEmpty(AgentContactForename) && AgentContactForename.Length > 50)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "AgentContactForename", UID, Parent);
			}
			if (validationContext.ShouldValidate("AgentContactSurname") && !string.IsNullOrEmpty(AgentContactSurname) && AgentContactSurname.Length > 50)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 50), "AgentContactSurname", UID, Parent);
			}
			// The attribute-driven results follow the hand-written ones, so callers see the UID
			// and length failures first.
			foreach (ValidationResult result in EntityValidator.Validate<SubmissionSettingEntity>(this, validationContext))
			{
				yield return result;
			}
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Only the column values are copied. The clone keeps its own new UID and parent
			// identifiers, so it does not share a key with the source.
			var entity = new SubmissionSettingEntity()
			{DigitalCertificate = DigitalCertificate, UserName = UserName, Password = Password, ContactTitle = ContactTitle, ContactForenames = ContactForenames, ContactSurname = ContactSurname, SubmitAsAgent = SubmitAsAgent, AgentName = AgentName, AgentCountry = AgentCountry, SupressMessages = SupressMessages, ClearCarFlag = ClearCarFlag, CheckForNewMessages = CheckForNewMessages, AutoUpdateCheck = AutoUpdateCheck, AgentContactForename = AgentContactForename, AgentContactSurname = AgentContactSurname, OnOrBeforeRelaxation = OnOrBeforeRelaxation,};
			// The clone's default ContactDetailsEntity is passed as the target, which is why the
			// constructor must create it.
			entity.Contact = Entity.NestedClone(entity.Contact, Contact, true);
			entity.AgentAddress = Entity.NestedClone(entity.AgentAddress, AgentAddress, true);
			return entity;
		}

		public override int GetHashCode()
		{
			// The seed of 37 is mixed with each value in turn, so changing the order of these
			// calls changes every stored hash. Contact, AgentAddress and UID are not included, so
			// two settings that differ only in those parts hash the same.
			int hashCode = 37;
			Entity.Hash(ref hashCode, DigitalCertificate);
			Entity.Hash(ref hashCode, UserName);
			Entity.Hash(ref hashCode, Password);
			Entity.Hash(ref hashCode, ContactTitle);
			Entity.Hash(ref hashCode, ContactForenames);
			Entity.Hash(ref hashCode, ContactSurname);
			Entity.Hash(ref hashCode, SubmitAsAgent);
			Entity.Hash(ref hashCode, AgentName);
			Entity.Hash(ref hashCode, AgentCountry);
			Entity.Hash(ref hashCode, SupressMessages);
			Entity.Hash(ref hashCode, ClearCarFlag);
			Entity.Hash(ref hashCode, CheckForNewMessages);
			Entity.Hash(ref hashCode, AutoUpdateCheck);
			Entity.Hash(ref hashCode, AgentContactForename);
			Entity.Hash(ref hashCode, AgentContactSurname);
			Entity.Hash(ref hashCode, OnOrBeforeRelaxation);
			return hashCode;
		}
		#endregion
	}

  /// <summary>
  /// The key of a submission setting is the single integer ID column.
  /// </summary>
  public class SubmissionSettingIdentifier : IParentIdentifier
	{
		public String ProjectionType { get; set; }
		public Int32 ConcurrencyToken { get; set; }
		[AccessColumnSource("ID")]
		public Int32 ID { get; set; }
		/// <summary>
		/// Always -1, and assignments are discarded, so this key is never treated as an
		/// auto-number.
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }

		#region ICloneable Members

		/// <summary>
		/// Only the key is copied; ProjectionType and ConcurrencyToken start at their defaults in
		/// the clone.
		/// </summary>
		public virtual object Clone()
		{
			var toRet = new SubmissionSettingIdentifier();
			toRet.ID = ID;
			return toRet;
		}

		#endregion
		
		#region Equality / Hashcode overrides

		/// <summary>
		/// Return a hashcode for this instance.
		/// </summary>
		/// <returns>A hashcode.</returns>
		public override int GetHashCode()
		{
			// The hash uses only ID, the same field Equals compares, so equal identifiers always
			// hash equal.
			int hashCode = 37;
			Entity.Hash(ref hashCode, ID);
			return hashCode;
		}
		
		/// <summary>
		/// Helper method for determining a hashcode on one of this object's properties.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		private int Hash(object obj)
		{
			// A null value maps to 0 so that it can take part in a hash without throwing.
			if (obj == null)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Overriden equality comparison based on the key properties of this object.
		/// </summary>
		/// <param name="obj">The object to compare to this instance.</param>
		/// <returns>True if the objects are considered to be equal.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			SubmissionSettingIdentifier toCompare = obj as SubmissionSettingIdentifier;
			if (toCompare == null)
			{
				return false;
			}
			// Equality rests on ID alone; ProjectionType and ConcurrencyToken do not affect it.
			if (this.ID != toCompare.ID)
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
