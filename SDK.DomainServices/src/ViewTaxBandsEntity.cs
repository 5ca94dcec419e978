using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    #region Metadata
    /// <summary>
    /// Empty metadata class that the MetadataType attribute points at; annotations added here apply
    /// to the entity's properties.
    /// </summary>
    public class ViewTaxBandsEntityMetadata
    {
    }
    #endregion

    /// <summary>
    /// Tax Bands
    /// </summary>
    [AccessTableSource("view_taxbands")]
    [MetadataType(typeof(ViewTaxBandsEntityMetadata))]
    public class ViewTaxBandsEntity : IDomainEntity
    {
        #region Constructors

        /// <summary>
        /// Nullable columns start at 0 rather than null, and all four nation flags start false. A
        /// new band therefore applies to no nation until a flag is set.
        /// </summary>
        public ViewTaxBandsEntity()
        {
            this.TaxBandReference = 0;
            this.BandFrom = 0;
            this.BandTo = 0;
            this.TaxBand = 0;
            this.Perc = 0;
            this.SequenceID = 0;
            this.England = false;
            this.Wales = false;
            this.Scotland = false;
            this.NorthernIreland = false;
        }

        #endregion

        #region IBaseDomainEntity Members

        private ViewTaxBandsIdentifier uid = new ViewTaxBandsIdentifier();
        /// <summary>
        /// The setter casts, so assigning any other IIdentifier type throws InvalidCastException.
        /// Assigning null is allowed and is caught by Validate.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }

            set
            {
                this.uid = (ViewTaxBandsIdentifier)value;
            }
        }

        private CompanyIdentifier parent = new CompanyIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewTaxBandsIdentifier();
                }
            }
        }

        /// <summary>
        /// Always true; every tax band is scoped under a CompanyIdentifier.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewTaxBandsIdentifier);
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
        /// A missing UID is reported first. Validation then continues, so the EntityValidator
        /// results follow it rather than replacing it.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Results are streamed lazily, so nothing is checked until the caller enumerates the
            // sequence.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        #endregion

        #region Transient Members
        /// <summary>
        /// Gets or sets the TaxBandReference.
        /// <para>
        /// TaxBandReference
        /// </para>
        /// </summary>
        [AccessColumnSource("TaxBandReference")]
        public virtual short TaxBandReference { get; set; }
        /// <summary>
        /// Gets or sets the BandFrom.
        /// <para>
        /// BandFrom
        /// </para>
        /// </summary>
        [AccessColumnSource("BandFrom")]
        public virtual Nullable<double> BandFrom { get; set; }
        /// <summary>
        /// Gets or sets the BandTo.
        /// <para>
        /// BandTo
        /// </para>
        /// </summary>
        [AccessColumnSource("BandTo")]
        public virtual Nullable<double> BandTo { get; set; }
        /// <summary>
        /// Gets or sets the TaxBand.
        /// <para>
        /// TaxBand
        /// </para>
        /// </summary>
        [AccessColumnSource("TaxBand")]
        public virtual double TaxBand { get; set; }
        /// <summary>
        /// Gets or sets the Perc.
        /// <para>
        /// Perc
        /// </para>
        /// </summary>
        [AccessColumnSource("Perc")]
        public virtual double Perc { get; set; }
        /// <summary>
        /// Gets or sets the BRBandFlag.
        /// <para>
        /// BRBandFlag
        /// </para>
        /// </summary>
        [AccessColumnSource("BRBandFlag")]
        public virtual Nullable<int> BRBandFlag { get; set; }
        /// <summary>
        /// Gets or sets the EndOfTaxYear.
        /// <para>
        /// EndOfTaxYear
        /// </para>
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }
        /// <summary>
        /// Gets or sets the ValidFrom.
        /// <para>
        /// ValidFrom
        /// </para>
        /// </summary>
        [AccessColumnSource("ValidFrom")]
        public virtual Nullable<DateTime> ValidFrom { get; set; }
        /// <summary>
        /// Gets or sets the SequenceID.
        /// <para>
        /// SequenceID
        /// </para>
        /// </summary>
        [AccessColumnSource("SequenceID")]
        public virtual Nullable<int> SequenceID { get; set; }
        /// <summary>
        /// Gets or sets the England.
        /// <para>
        /// England
        /// </para>
        /// </summary>
        [AccessColumnSource("England")]
        public virtual bool England { get; set; }
        /// <summary>
        /// Gets or sets the Wales.
        /// <para>
        /// Wales
        /// </para>
        /// </summary>
        [AccessColumnSource("Wales")]
        public virtual bool Wales { get; set; }
        /// <summary>
        /// Gets or sets the Scotland.
        /// <para>
        /// Scotland
        /// </para>
        /// </summary>
        [AccessColumnSource("Scotland")]
        public virtual bool Scotland { get; set; }
        /// <summary>
        /// Gets or sets the NorthernIreland.
        /// <para>
        /// NorthernIreland
        /// </para>
        /// </summary>
        [AccessColumnSource("NorthernIreland")]
        public virtual bool NorthernIreland { get; set; }
        #endregion

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>ViewTaxBandsEntity</returns>
        public virtual object Clone()
        {
            // Copies all thirteen column values, including BRBandFlag, which the constructor
            // leaves null. The new instance starts with its own default identifier and parent.
            return new ViewTaxBandsEntity()
            {
                TaxBandReference = this.TaxBandReference,
                BandFrom = this.BandFrom,
                BandTo = this.BandTo,
                TaxBand = this.TaxBand,
                Perc = this.Perc,
                BRBandFlag = this.BRBandFlag,
                EndOfTaxYear = this.EndOfTaxYear,
                ValidFrom = this.ValidFrom,
                SequenceID = this.SequenceID,
                England = this.England,
                Wales = this.Wales,
                Scotland = this.Scotland,
                NorthernIreland = this.NorthernIreland,
            };
        }

        /// <summary>
        /// Folds all thirteen columns in declaration order, so adding, removing or reordering a
        /// call changes every stored hash value. The nation flags are included, so two otherwise
        /// equal bands for different nations hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, TaxBandReference);
            Entity.Hash(ref hash, BandFrom);
            Entity.Hash(ref hash, BandTo);
            Entity.Hash(ref hash, TaxBand);
            Entity.Hash(ref hash, Perc);
            Entity.Hash(ref hash, BRBandFlag);
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, ValidFrom);
            Entity.Hash(ref hash, SequenceID);
            Entity.Hash(ref hash, England);
            Entity.Hash(ref hash, Wales);
            Entity.Hash(ref hash, Scotland);
            Entity.Hash(ref hash, NorthernIreland);

            return hash;
        }
    }
}
