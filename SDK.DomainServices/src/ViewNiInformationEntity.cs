using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Provides the projection of the view_niinformation view, declaring all persistent fields and
    /// basic methods. This class is intended for data conveyance, i.e. it does not
    /// provide any behavior beyond data assignment and retrieval for its public members.
    /// </summary>
    [AccessTableSource(@"view_niinformation")]
    [MetadataType(typeof(ViewNiInformationEntityMetadata))]
    public class ViewNiInformationEntity : IDomainEntity
    {
        /// <summary>
        /// The field starts with an instance, so UID is non-null unless a caller assigns null
        /// through the setter.
        /// </summary>
        private ViewNiInformationIdentifier uid = new ViewNiInformationIdentifier();
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws InvalidCastException when given any other IIdentifier; a null value
            // passes the cast and is stored.
            set { this.uid = (ViewNiInformationIdentifier)value; }
        }

        /// <summary>
        /// The parent identifier is fixed at construction; the Parent setter never replaces it.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            // The assigned value is discarded. The setter only restores a missing UID, so
            // assigning Parent after UID was set to null gives the entity a fresh identifier
            // again.
            set 
            {
                if (this.uid == null)
                {
                    this.uid = new ViewNiInformationIdentifier();
                }
            }
        }

        /// <summary>
        /// Always true, matching the parent field that is created with the entity and never
        /// cleared.
        /// </summary>
        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType { get { return typeof(ViewNiInformationIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        /// <summary>
        /// The UID check runs before the business rules, so a missing identifier is reported first,
        /// then the remaining rule failures follow in the same sequence. The results are produced
        /// lazily and nothing runs until the sequence is enumerated.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            //ensure we have a UID
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            //validate the business rules for this entity
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) yield return result;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewNiInformationEntity" /> class.
        /// </summary>
        public ViewNiInformationEntity()
        {
            // Value columns start at zero rather than the type default only where that differs in
            // intent; strings and most nullable columns stay null until the view supplies them.
            this.NICatReference = 0;
            this.BandIndex = 0;
            this.EmployerRate = 0d;
            this.EmployeeRate = 0d;
            this.BandFrom = 0d;
            // BandTo and BandWidth are nullable but start at zero, so a new instance reads as an
            // empty band rather than an open one.
            this.BandTo = 0d;
            this.BandWidth = 0d;
        }

        #region ViewNiInformationEntity Projection

        /// <summary>
        /// Gets or sets the NICatReference.
        /// </summary>
        [AccessColumnSource(@"NICatReference")]
        public virtual System.Int32 NICatReference { get; set; }

        /// <summary>
        /// Gets or sets the BandIndex.
        /// </summary>
        [AccessColumnSource(@"BandIndex")]
        public virtual System.Int32 BandIndex { get; set; }

        /// <summary>
        /// Gets or sets the EmployerRate.
        /// </summary>
        [AccessColumnSource(@"EmployerRate")]
        public virtual System.Double EmployerRate { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeRate.
        /// </summary>
        [AccessColumnSource(@"EmployeeRate")]
        public virtual System.Double EmployeeRate { get; set; }

        /// <summary>
        /// Gets or sets the NICategory.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource(@"NICategory")]
        public virtual System.String NICategory { get; set; }

        /// <summary>
        /// Gets or sets the ConOutFlag.
        /// </summary>
        [AccessColumnSource(@"ConOutFlag")]
        public virtual System.Int32? ConOutFlag { get; set; }

        /// <summary>
        /// Gets or sets the CategoryDescription.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource(@"CategoryDescription")]
        public virtual System.String CategoryDescription { get; set; }

        /// <summary>
        /// Gets or sets the CompareCat.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource(@"CompareCat")]
        public virtual System.String CompareCat { get; set; }

        /// <summary>
        /// Gets or sets the COMP.
        /// </summary>
        [AccessColumnSource(@"COMP")]
        public virtual System.Int32? COMP { get; set; }

        /// <summary>
        /// Gets or sets the COSR.
        /// </summary>
        [AccessColumnSource(@"COSR")]
        public virtual System.Int32? COSR { get; set; }

        /// <summary>
        /// Gets or sets the BandDescription.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource(@"BandDescription")]
        public virtual System.String BandDescription { get; set; }

        /// <summary>
        /// Gets or sets the BandFrom.
        /// </summary>
        [AccessColumnSource(@"BandFrom")]
        public virtual System.Double BandFrom { get; set; }

        /// <summary>
        /// Gets or sets the BandTo.
        /// </summary>
        [AccessColumnSource(@"BandTo")]
        public virtual System.Double? BandTo { get; set; }

        /// <summary>
        /// Gets or sets the BandWidth.
        /// </summary>
        [AccessColumnSource(@"BandWidth")]
        public virtual System.Double? BandWidth { get; set; }

        /// <summary>
        /// Gets or sets the EndOfTaxYear.
        /// </summary>
        [AccessColumnSource(@"EndOfTaxYear")]
        public virtual System.DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom.
        /// </summary>
        [AccessColumnSource(@"ValidFrom")]
        public virtual System.DateTime? ValidFrom { get; set; }
        #endregion

        /// <summary>
        /// Makes a copy of the current instance of the ViewNiInformationEntity class.
        /// </summary>
        /// <returns>The copy of this instance.</returns>
        public virtual object Clone()
        {
            // Only the projected columns are copied. The copy gets fresh UID and Parent objects
            // from its field initialisers; since every identifier of this type compares equal, the
            // copy still matches the source by identity.
            return new ViewNiInformationEntity {
                NICatReference = this.NICatReference,
                BandIndex = this.BandIndex,
                EmployerRate = this.EmployerRate,
                EmployeeRate = this.EmployeeRate,
                NICategory = this.NICategory,
                ConOutFlag = this.ConOutFlag,
                CategoryDescription = this.CategoryDescription,
                CompareCat = this.CompareCat,
                COMP = this.COMP,
                COSR = this.COSR,
                BandDescription = this.BandDescription,
                BandFrom = this.BandFrom,
                BandTo = this.BandTo,
                BandWidth = this.BandWidth,
                EndOfTaxYear = this.EndOfTaxYear,
                ValidFrom = this.ValidFrom,
            };
        }

        /// <summary>
        /// Generates a hash code for this instance based on its property values.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Every projected column is folded into the hash in declaration order, so two
            // instances with identical column values hash alike. A column added to the projection
            // must also be added here and to Clone to keep them in step.
            int hash = 0x25;
            Entity.Hash(ref hash, this.NICatReference);
            Entity.Hash(ref hash, this.BandIndex);
            Entity.Hash(ref hash, this.EmployerRate);
            Entity.Hash(ref hash, this.EmployeeRate);
            Entity.Hash(ref hash, this.NICategory);
            Entity.Hash(ref hash, this.ConOutFlag);
            Entity.Hash(ref hash, this.CategoryDescription);
            Entity.Hash(ref hash, this.CompareCat);
            Entity.Hash(ref hash, this.COMP);
            Entity.Hash(ref hash, this.COSR);
            Entity.Hash(ref hash, this.BandDescription);
            Entity.Hash(ref hash, this.BandFrom);
            Entity.Hash(ref hash, this.BandTo);
            Entity.Hash(ref hash, this.BandWidth);
            Entity.Hash(ref hash, this.EndOfTaxYear);
            Entity.Hash(ref hash, this.ValidFrom);
            return hash;
        }
    }
}
