/*
 * Maps one row of the view_sspbands source onto a domain entity whose properties each map to a
 * column through AccessColumnSource. The entity keeps two identifier objects created at
 * construction: its own ViewSspBandsIdentifier and a CompanyIdentifier parent. Validate checks the
 * UID first, then passes the rest of the checks to EntityValidator. Clone and GetHashCode work
 * only on the ten column values and ignore the identifiers. The identifier holds no key data, so
 * every ViewSspBandsIdentifier instance equals every other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [MetadataType(typeof(ViewSspBandsEntityMetadata))]
    [AccessTableSource("view_sspbands")]
    public class ViewSspBandsEntity : IDomainEntity
    {
        #region Fields (2)

        /// <summary>
        /// Created up front so UID is non-null unless a caller assigns null through the setter.
        /// </summary>
        private ViewSspBandsIdentifier uid = new ViewSspBandsIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Required numeric columns start at zero, and the nullable ones start at 0 rather than
        /// null; EndOfTaxYear is not set and stays default(DateTime).
        /// </summary>
        public ViewSspBandsEntity()
        {
            
			this.SSPBandReference = (short)0L;
			this.SSPBand = (double)0L;
			this.SSPRate = (double)0L;
			this.SSPFrom = (System.Double?)((double)0L);
			this.SSPTo = (System.Double?)((double)0L);
			this.SSPBandPrvYr = (System.Double?)((double)0L);
			this.SSPRatePrvYr = (System.Double?)((double)0L);
			this.SSPFromPrvYr = (System.Double?)((double)0L);
			this.SSPToPrvYr = (System.Double?)((double)0L);
        }

        #endregion Constructors

        #region Properties (5)

        /// <summary>
        /// The setter casts, so an IIdentifier of any other type throws InvalidCastException; null
        /// passes the cast and then trips the mandatory-UID check in Validate.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = (ViewSspBandsIdentifier)value;
            }
        }

        /// <summary>
        /// The getter returns the CompanyIdentifier made at construction; the setter does not store
        /// the supplied value and only recreates uid when it is null.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                if (this.uid == null) this.uid = new ViewSspBandsIdentifier();
            }
        }

        /// <summary>
        /// Constant true, paired with ParentIdentityType naming the same CompanyIdentifier type
        /// held in parent.
        /// </summary>
        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewSspBandsIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }
        #endregion Properties

        #region Methods (1)
        // Public Methods (1) 

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {

            //Validation for mandatory fields.
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            // Validate is a lazy iterator, so no check runs until the caller enumerates it, and
            // the UID result always comes before EntityValidator's results.
            foreach (var result in EntityValidator.Validate<ViewSspBandsEntity>(this, validationContext))
                yield return result;
        }





        #endregion Methods

#region Entity Fields

        /// <summary>
        /// 
        /// Required: True
        /// </summary>
        [AccessColumnSource("SSPBandReference")]
        public virtual short SSPBandReference { get; set; }

        /// <summary>
        /// 
        /// Required: True
        /// </summary>
        [AccessColumnSource("SSPBand")]
        public virtual double SSPBand { get; set; }

        /// <summary>
        /// 
        /// Required: True
        /// </summary>
        [AccessColumnSource("SSPRate")]
        public virtual double SSPRate { get; set; }

        /// <summary>
        /// 
        /// Required: False
        /// </summary>
        [AccessColumnSource("SSPFrom")]
        public virtual System.Double? SSPFrom { get; set; }

        /// <summary>
        /// 
        /// Required: False
        /// </summary>
        [AccessColumnSource("SSPTo")]
        public virtual System.Double? SSPTo { get; set; }

        /// <summary>
        /// 
        /// Required: False
        /// </summary>
        [AccessColumnSource("SSPBandPrvYr")]
        public virtual System.Double? SSPBandPrvYr { get; set; }

        /// <summary>
        /// 
        /// Required: False
        /// </summary>
        [AccessColumnSource("SSPRatePrvYr")]
        public virtual System.Double? SSPRatePrvYr { get; set; }

        /// <summary>
        /// 
        /// Required: False
        /// </summary>
        [AccessColumnSource("SSPFromPrvYr")]
        public virtual System.Double? SSPFromPrvYr { get; set; }

        /// <summary>
        /// 
        /// Required: False
        /// </summary>
        [AccessColumnSource("SSPToPrvYr")]
        public virtual System.Double? SSPToPrvYr { get; set; }

        /// <summary>
        /// 
        /// Required: True
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual System.DateTime EndOfTaxYear { get; set; }

#endregion

#region Continuous Identity

        /// <summary>
        /// Copies the ten column values; the copy's uid and parent are new default objects from the
        /// field initializers, not the source's identifiers.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewSspBandsEntity { SSPBandReference = this.SSPBandReference, SSPBand = this.SSPBand, SSPRate = this.SSPRate, SSPFrom = this.SSPFrom, SSPTo = this.SSPTo, SSPBandPrvYr = this.SSPBandPrvYr, SSPRatePrvYr = this.SSPRatePrvYr, SSPFromPrvYr = this.SSPFromPrvYr, SSPToPrvYr = this.SSPToPrvYr, EndOfTaxYear = this.EndOfTaxYear };
        }

        /// <summary>
        /// Starts at 37 and folds each column into hash by reference in declaration order, so
        /// reordering these calls changes the result; identifiers do not take part.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Entity.Hash(ref hash, this.SSPBandReference);
			Entity.Hash(ref hash, this.SSPBand);
			Entity.Hash(ref hash, this.SSPRate);
			Entity.Hash(ref hash, this.SSPFrom);
			Entity.Hash(ref hash, this.SSPTo);
			Entity.Hash(ref hash, this.SSPBandPrvYr);
			Entity.Hash(ref hash, this.SSPRatePrvYr);
			Entity.Hash(ref hash, this.SSPFromPrvYr);
			Entity.Hash(ref hash, this.SSPToPrvYr);
			Entity.Hash(ref hash, this.EndOfTaxYear);
            return hash;
        }

#endregion
    }

    /// <summary>
    /// Carries no key values; AutoNumber always reads -1 and its setter discards the value.
    /// </summary>
    public class ViewSspBandsIdentifier : IParentIdentifier
    {
        
		#region Properties (3) 

        public int AutoNumber
        {
            get { return -1; }
            set{}
        }

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        #endregion Properties


		/// <summary>
		/// Returns an empty identifier, so ProjectionType resets to null and ConcurrencyToken to 0.
		/// </summary>
		public virtual object Clone()
        {
            return new ViewSspBandsIdentifier { };
        }

        #region Methods (3) 

        /// <summary>
        /// A constant hash matches Equals treating all instances as equal, at the cost of every
        /// identifier sharing one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
			var hash = 37;
            return hash;
        }
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// True for any non-null ViewSspBandsIdentifier, subclasses included, whatever its
        /// ProjectionType or ConcurrencyToken.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ViewSspBandsIdentifier))
            {
                return false;
            }
            return true;
        }

        #endregion Methods 
    }
}
