using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewCompanyStatsEntityMetadata
    {
    }

    [AccessTableSource("view_companystats")]
    [MetadataType(typeof(ViewCompanyStatsEntityMetadata))]
    public class ViewCompanyStatsEntity: IDomainEntity
    {
        private ViewCompanyStatsIdentifier uid = new ViewCompanyStatsIdentifier();

        /// <summary>
        /// Gets or sets the UID
        /// </summary>
        /// <value>
        /// the UID.
        /// </value>
        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast throws InvalidCastException for any IIdentifier other than
            // ViewCompanyStatsIdentifier; null is accepted.
            set { uid = (ViewCompanyStatsIdentifier)value; }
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
            // The assigned value is ignored; Parent always returns the CompanyIdentifier created
            // with the entity, and the setter only restores a null UID.
            set
            {
                if (uid == null)
                    uid = new ViewCompanyStatsIdentifier();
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
        public virtual System.Type IdentityType { get { return typeof(ViewCompanyStatsIdentifier); } }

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
            // Reached only when UID was explicitly set to null, since the field is initialised.
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // Attribute-based results follow the UID check and are yielded even when the UID is
            // missing.
            foreach (ValidationResult result in EntityValidator.Validate<ViewCompanyStatsEntity>(this, validationContext))
            {
                yield return result;
            }
        }

        public ViewCompanyStatsEntity()
        {
			// The nullable columns start at 0 rather than null, so a new entity reads as zero
			// counts until loaded from the view.
			Index = 0;
			// An empty Description falls below the StringLength minimum of 1, so a freshly built
			// entity yields a validation result until a description is set.
			Description = "";
			Week = 0;
			TwoWeek = 0;
			FourWeek = 0;
			Month = 0;
			Total = 0;
        }

		/// <summary>
		/// Index
		/// </summary>
		[AccessColumnSource("Index")]
		public virtual short? Index
		{
			get; set;
		}

		/// <summary>
		/// Description
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(
			-1, MinimumLength = 1, ErrorMessage ="")]
		[AccessColumnSource("Description")]
		public virtual string Description
		{
			get; set;
		}

		/// <summary>
		/// Week
		/// </summary>
		[AccessColumnSource("Week")]
		public virtual int? Week
		{
			get; set;
		}

		/// <summary>
		/// TwoWeek
		/// </summary>
		[AccessColumnSource("TwoWeek")]
		public virtual int? TwoWeek
		{
			get; set;
		}

		/// <summary>
		/// FourWeek
		/// </summary>
		[AccessColumnSource("FourWeek")]
		public virtual int? FourWeek
		{
			get; set;
		}

		/// <summary>
		/// Month
		/// </summary>
		[AccessColumnSource("Month")]
		public virtual int? Month
		{
			get; set;
		}

		/// <summary>
		/// Total
		/// </summary>
		[AccessColumnSource("Total")]
		public virtual int? Total
		{
			get; set;
		}
        /// <summary>
        /// The clone copies the column values only; it gets a new empty UID and a new parent.
        /// </summary>
        public virtual object Clone()
        {
            var entity = new ViewCompanyStatsEntity();
			entity.Index = this.Index;
			entity.Description = this.Description;
			entity.Week = this.Week;
			entity.TwoWeek = this.TwoWeek;
			entity.FourWeek = this.FourWeek;
			entity.Month = this.Month;
			entity.Total = this.Total;
            
            return entity;
        }
        /// <summary>
        /// Order matters: Entity.Hash folds each value into the running code, so reordering these
        /// calls changes the result for the same data.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
 			Entity.Hash(ref hashCode, this.Index);
			Entity.Hash(ref hashCode, this.Description);
			Entity.Hash(ref hashCode, this.Week);
			Entity.Hash(ref hashCode, this.TwoWeek);
			Entity.Hash(ref hashCode, this.FourWeek);
			Entity.Hash(ref hashCode, this.Month);
			Entity.Hash(ref hashCode, this.Total);
            return hashCode;
        }
    }
}
