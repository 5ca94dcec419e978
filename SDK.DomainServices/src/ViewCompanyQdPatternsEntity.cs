using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewCompanyQdPatternsEntityMetadata
    {
    }

    [AccessTableSource("view_companyqdpatterns")]
    [MetadataType(typeof(ViewCompanyQdPatternsEntityMetadata))]
    public class ViewCompanyQdPatternsEntity: IDomainEntity
    {
        private ViewCompanyQdPatternsIdentifier uid = new ViewCompanyQdPatternsIdentifier();

        /// <summary>
        /// Gets or sets the UID
        /// </summary>
        /// <value>
        /// the UID.
        /// </value>
        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast throws InvalidCastException for any IIdentifier that is not a
            // ViewCompanyQdPatternsIdentifier; null passes through and leaves the UID null.
            set { uid = (ViewCompanyQdPatternsIdentifier)value; }
        }

        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Gets or sets the Parent Identifier
        /// </summary>
        /// <value>
        /// the Parent Identifier.
        /// </value>
        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            // The assigned value is discarded: the parent field always keeps the CompanyIdentifier
            // made at construction, and the setter only restores a null UID.
            set
            {
                if (uid == null)
                    uid = new ViewCompanyQdPatternsIdentifier();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a parent.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has a parent; otherwise, <c>false</c>.
        /// </value>
        public virtual bool HasParent { get { return true; } }

        /// <summary>
        /// Gets the Identity type for this instance.
        /// </summary>
        /// <value>
        /// The type of the UID.
        /// </value>
        public virtual System.Type IdentityType { get { return typeof(ViewCompanyQdPatternsIdentifier); } }

        /// <summary>
        /// Gets the type of the Parent Idntity Type.
        /// </summary>
        /// <value>
        /// The type of the Identity.
        /// </value>
        public virtual System.Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        /// <summary>
        /// Validates the specified entity  instance.
        /// </summary>
        /// <param name="validationContext">The validation context which provides relevant information about the call site.</param>
        /// <returns>An IEnumerable of IValidationResult objects.</returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // UID is only null if it was set to null explicitly, since the field starts with a
            // fresh identifier.
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // Attribute checks run after the UID check, so a missing UID is reported first and
            // does not stop the remaining results.
            foreach (ValidationResult result in EntityValidator.Validate<ViewCompanyQdPatternsEntity>(this, validationContext))
            {
                yield return result;
            }
        }

        public ViewCompanyQdPatternsEntity()
        {
			QDayReference = 0;
			// Seven letters, one per day from Sunday to Saturday, as the property name states; the
			// default puts Q on the fourth position.
			SunToSatPattern = "NNNQNNN";
        }

		/// <summary>
		/// QDayReference
		/// </summary>
		[AccessColumnSource("QDayReference")]
		public virtual short QDayReference
		{
			get; set;
		}

		/// <summary>
		/// SunToSatPattern
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(
			-1, MinimumLength = 1, ErrorMessage ="")]
		[AccessColumnSource("SunToSatPattern")]
		public virtual string SunToSatPattern
		{
			get; set;
		}
        /// <summary>
        /// Only the two column values are copied; the clone gets a new empty UID and a new parent
        /// rather than sharing this instance's.
        /// </summary>
        public virtual object Clone()
        {
            var entity = new ViewCompanyQdPatternsEntity();
			entity.QDayReference = this.QDayReference;
			entity.SunToSatPattern = this.SunToSatPattern;
            
            return entity;
        }
        /// <summary>
        /// The hash covers only the column values, not UID or Parent, so equal patterns hash alike
        /// across companies.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
 			Entity.Hash(ref hashCode, this.QDayReference);
			Entity.Hash(ref hashCode, this.SunToSatPattern);
            return hashCode;
        }
    }
}
