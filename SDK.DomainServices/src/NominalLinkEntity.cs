/*
 * Maps one row of the sgtbl_NominalLink table onto a domain entity whose identity is a
 * NominalLinkIdentifier and whose parent is a CompanyIdentifier. Column attributes tie each
 * property to a column, and the constructor zeroes the numeric fields. Validate yields a lazy list
 * of problems: a missing UID first, then empty-string checks gated by the validation context, then
 * whatever EntityValidator adds. Clone and GetHashCode both work over the plain properties only
 * and leave identity out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_NominalLink")]
    [MetadataType(typeof(NominalLinkEntityMetadata))]
    public class NominalLinkEntity : IDomainEntity
    {
        /// <summary>
        /// Starts as a fresh identifier, so UID is non-null unless a caller assigns null through
        /// the setter.
        /// </summary>
        private NominalLinkIdentifier uid = new NominalLinkIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Numeric columns start at zero rather than null, so a new entity passes the null-tolerant
        /// checks and hashes zeros; the string columns stay null.
        /// </summary>
        public NominalLinkEntity()
        {
            this.Amount = (double?)0;
            this.TranType = (short?)(0);
            this.Source = (short?)(0);
            this.VatMonth = (short?)(0);
            this.PosterAccessLevel = (short?)(0);
            this.EeRef = (int?)(0);
        }

        #region Properties

        [AccessColumnSource("NominalCode")]
        public virtual string NominalCode { get; set; }

        [StringLength(-1, MinimumLength = 1, 
			ErrorMessage = "")]
        [AccessColumnSource("CostCentre")]
        public virtual string CostCentre { get; set; }

        [StringLength(-1, MinimumLength = 1, 
			ErrorMessage = "")]
        [AccessColumnSource("Dept")]
        public virtual string Dept { get; set; }

        [StringLength(-1, MinimumLength = 1, 
			ErrorMessage = "")]
        [AccessColumnSource("Narrative")]
        public virtual string Narrative { get; set; }

        [StringLength(-1, MinimumLength = 1, 
			ErrorMessage = "")]
        [AccessColumnSource("ReferenceNo")]
        public virtual string ReferenceNo { get; set; }

        [AccessColumnSource("Amount")]
        public virtual double? Amount { get; set; }

        [AccessColumnSource("TranType")]
        public virtual short? TranType { get; set; }

        [AccessColumnSource("Source")]
        public virtual short? Source { get; set; }

        [AccessColumnSource("VatMonth")]
        public virtual short? VatMonth { get; set; }

        [AccessColumnSource("PosterAccessLevel")]
        public virtual short? PosterAccessLevel { get; set; }

        [AccessColumnSource("EeRef")]
        public virtual int? EeRef { get; set; }

        #endregion

        #region IDomainEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set 
			{ 
				// The cast lets null through, leaving UID null, but throws InvalidCastException
				// for any identifier that is not a NominalLinkIdentifier.
				this.uid = (NominalLinkIdentifier)value; 
			}
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set 
			{ 
				if (this.uid == null)
                    this.uid = new NominalLinkIdentifier();
			}
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(NominalLinkIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

		/// <summary>
		/// Runs as an iterator, so no check executes until the caller enumerates the result, and
		/// each yielded result names the failing property together with the current UID and Parent.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}


			// Null passes this check and only the empty string fails, so an unset CostCentre is
			// accepted while an explicitly cleared one is reported; the other string fields below
			// follow the same rule.
			if( validationContext.ShouldValidate( "CostCentre" ) )
			{
				if( this.CostCentre != null && CostCentre == string.Empty )
				{
					yield return new ValidationResult("This field cannot be empty.", "CostCentre", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "Dept" ) )
			{
				if( this.Dept != null && Dept == string.Empty )
				{
					yield return new ValidationResult("This field cannot be empty.", "Dept", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "Narrative" ) )
			{
				if( this.Narrative != null && Narrative == string.Empty )
				{
					yield return new ValidationResult("This field cannot be empty.", "Narrative", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "ReferenceNo" ) )
			{
				if( this.ReferenceNo != null && ReferenceNo == string.Empty )
				{
					yield return new ValidationResult("This field cannot be empty.", "ReferenceNo", this.UID, this.Parent);
				}
			}


			// Property-specific results come first, then every result from EntityValidator is
			// passed through unchanged after them.
			foreach( var item in EntityValidator.Validate(this, validationContext))
			{
				yield return item;
			}
		}

		#endregion



        /// <summary>
        /// Copies the property values only; the clone keeps the fresh identifier and parent from
        /// its own field initializers rather than this entity's UID.
        /// </summary>
        public virtual object Clone()
        {
            return new NominalLinkEntity {
                NominalCode = this.NominalCode, 
				CostCentre = this.CostCentre, 
				Dept = this.Dept, 
				Narrative = this.Narrative, 
				ReferenceNo = this.ReferenceNo, 
				Amount = this.Amount, 
				TranType = this.TranType, 
				Source = this.Source, 
				VatMonth = this.VatMonth, 
				PosterAccessLevel = this.PosterAccessLevel, 
				EeRef = this.EeRef			};
		}

        /// <summary>
        /// Seeds with 37 and folds in each property through Entity.Hash; UID and Parent take no
        /// part, so two entities with equal column values hash alike whatever their identifiers.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.NominalCode);
			Entity.Hash(ref hash, this.CostCentre);
			Entity.Hash(ref hash, this.Dept);
			Entity.Hash(ref hash, this.Narrative);
			Entity.Hash(ref hash, this.ReferenceNo);
			Entity.Hash(ref hash, this.Amount);
			Entity.Hash(ref hash, this.TranType);
			Entity.Hash(ref hash, this.Source);
			Entity.Hash(ref hash, this.VatMonth);
			Entity.Hash(ref hash, this.PosterAccessLevel);
			Entity.Hash(ref hash, this.EeRef);
			
            return hash;
        }
    }
}
