/*
 * Entity for rows of the auto-enrolment settings view: a staging date, a letter code and contact
 * details made up of name, job title, five address lines, postcode, email address and telephone. A
 * row is keyed by an identifier with no key columns and owned by a CompanyIdentifier. Validate
 * checks UID and then defers to the shared EntityValidator. Clone and GetHashCode both walk all
 * thirteen columns in declaration order.
 */
#region Using

using System;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{	
	/// <summary>
	/// The table-source attribute names the view the rows come from. The metadata class it points
	/// to is empty, so no extra DataAnnotations rules apply.
	/// </summary>
	[AccessTableSource("view_autoenrolmentsettings")]
	[MetadataType(typeof(ViewAutoEnrolmentSettingsEntityMetadata))]
	public class ViewAutoEnrolmentSettingsEntity : IDomainEntity
	{
		#region Foreign Keys
		private ViewAutoEnrolmentSettingsIdentifier uid = new ViewAutoEnrolmentSettingsIdentifier();
		/// <summary>
		/// The setter casts to ViewAutoEnrolmentSettingsIdentifier, so another IIdentifier type
		/// throws InvalidCastException, and null is stored unchanged.
		/// </summary>
		public virtual IIdentifier UID
		{
			get 
			{
				return uid;
			}
			set 
			{
				uid = (ViewAutoEnrolmentSettingsIdentifier)value;
			}
		}
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent 
		{
			get
			{
				return parent;
			}
			set
			{
				if (uid == null)
				{
					uid = new ViewAutoEnrolmentSettingsIdentifier();
				}
				
			}
		}
		
		public virtual bool HasParent { get { return true; } }
		
		/// <summary>
		/// <para>The type of identity, i.e. ViewAutoEnrolmentSettingsIdentifier</para>
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewAutoEnrolmentSettingsIdentifier);
			}
		}
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}
		#endregion

		#region Validation
		/// <summary>
		/// Nothing runs until the sequence is enumerated. The UID message is yielded first, and
		/// only if UID was set to null, because the field starts non-null.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
		foreach (var result in DomainServices.EntityValidator.Validate<ViewAutoEnrolmentSettingsEntity>(this, validationContext))
		{
			yield return result;
		}

		}
		#endregion
		#region Implementation of ICloneable
		/// <summary>
		/// Only the thirteen columns are copied. The copy's UID and Parent are new defaults from
		/// the field initialisers.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewAutoEnrolmentSettingsEntity
			{	
				TPRStagingDate = this.TPRStagingDate,
				LetterCode = this.LetterCode,
				ContactSurname = this.ContactSurname,
				ContactForename = this.ContactForename,
				ContactJobTitle = this.ContactJobTitle,
				ContactAddress1 = this.ContactAddress1,
				ContactAddress2 = this.ContactAddress2,
				ContactAddress3 = this.ContactAddress3,
				ContactAddress4 = this.ContactAddress4,
				ContactAddress5 = this.ContactAddress5,
				ContactPostcode = this.ContactPostcode,
				ContactEmailAddress = this.ContactEmailAddress,
				ContactTelephone = this.ContactTelephone
			
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Seeds 37 and passes it by reference through Entity.Hash once per column, so reordering
		/// or adding columns here changes the hash for the same data.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.TPRStagingDate);
			Entity.Hash(ref result, this.LetterCode);
			Entity.Hash(ref result, this.ContactSurname);
			Entity.Hash(ref result, this.ContactForename);
			Entity.Hash(ref result, this.ContactJobTitle);
			Entity.Hash(ref result, this.ContactAddress1);
			Entity.Hash(ref result, this.ContactAddress2);
			Entity.Hash(ref result, this.ContactAddress3);
			Entity.Hash(ref result, this.ContactAddress4);
			Entity.Hash(ref result, this.ContactAddress5);
			Entity.Hash(ref result, this.ContactPostcode);
			Entity.Hash(ref result, this.ContactEmailAddress);
			Entity.Hash(ref result, this.ContactTelephone);
		
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// No constructor sets defaults in this class, so the date and every string column start
		/// null.
		/// </summary>
		[AccessColumnSource("TPRStagingDate")]
		public virtual DateTime? TPRStagingDate { get; set; }

		[AccessColumnSource("LetterCode")]
		public virtual string LetterCode { get; set; }

		[AccessColumnSource("ContactSurname")]
		public virtual string ContactSurname { get; set; }

		[AccessColumnSource("ContactForename")]
		public virtual string ContactForename { get; set; }

		[AccessColumnSource("ContactJobTitle")]
		public virtual string ContactJobTitle { get; set; }

		/// <summary>
		/// The five address lines are separate columns, each mapped one to one by name.
		/// </summary>
		[AccessColumnSource("ContactAddress1")]
		public virtual string ContactAddress1 { get; set; }

		[AccessColumnSource("ContactAddress2")]
		public virtual string ContactAddress2 { get; set; }

		[AccessColumnSource("ContactAddress3")]
		public virtual string ContactAddress3 { get; set; }

		[AccessColumnSource("ContactAddress4")]
		public virtual string ContactAddress4 { get; set; }

		[AccessColumnSource("ContactAddress5")]
		public virtual string ContactAddress5 { get; set; }

		[AccessColumnSource("ContactPostcode")]
		public virtual string ContactPostcode { get; set; }

		[AccessColumnSource("ContactEmailAddress")]
		public virtual string ContactEmailAddress { get; set; }

		[AccessColumnSource("ContactTelephone")]
		public virtual string ContactTelephone { get; set; }

		#endregion
		#region Id Columns
		#endregion
		#region Accumulators
		#endregion
	}
}
