/*
 * Holds the date parameters view row under a company: the process date, tax week and month, and
 * the tax year bounds, each mapped by AccessColumnSource to a column of the table named in
 * AccessTableSource. The parent is a CompanyIdentifier, and the identifier type has no key fields.
 * Validate checks the UID and then hands off to EntityValidator, while Clone and GetHashCode use
 * only the five column values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty; MetadataType on the entity names this class as the home for property annotations, but
    /// it declares none.
    /// </summary>
    public class ViewDateParametersEntityMetadata
    {
    }

    [AccessTableSource("view_dateparameters")]
    [MetadataType(typeof(ViewDateParametersEntityMetadata))]
    public class ViewDateParametersEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable
    {
        private ViewDateParametersIdentifier uid = new ViewDateParametersIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// TaxWeek and TaxMonth start at 0 rather than null, so a new entity reports 0 until those
        /// properties are assigned; the three dates stay null.
        /// </summary>
        public ViewDateParametersEntity()
        {
            TaxWeek = (short)0;
            TaxMonth = (short)0;
        }

        #region IDomainEntity Members

        /// <summary>
        /// Assigning another identifier type throws InvalidCastException; null is stored and later
        /// flagged by Validate.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return uid; }
            set { uid = (ViewDateParametersIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            // The value is discarded; parent stays the initial CompanyIdentifier, and only a uid
            // that has been set to null is rebuilt.
            set
            {
                if (uid == null)
                {
                    uid = new ViewDateParametersIdentifier();
                }
            }
        }

        #endregion IDomainEntity Members

        #region IDomainEntity Members

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(ViewDateParametersIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion IDomainEntity Members

        #region IEntity Members

        /// <summary>
        /// Lazy iterator: the checks run on enumeration, with the UID result yielded ahead of the
        /// property results.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // must have UID
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            #region Property Validation

            foreach (ValidationResult validationResult in EntityValidator.Validate<ViewDateParametersEntity>(this, validationContext))
            {
                yield return (validationResult);
            }

            #endregion
        }

        #endregion IEntity Members

        [AccessColumnSource("ProcessDate")]
        public virtual DateTime? ProcessDate { get; set; }

        [AccessColumnSource("TaxWeek")]
        public virtual short? TaxWeek { get; set; }

        [AccessColumnSource("TaxMonth")]
        public virtual short? TaxMonth { get; set; }

        [AccessColumnSource("StartOfTaxYear")]
        public virtual DateTime? StartOfTaxYear { get; set; }

        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime? EndOfTaxYear { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Copies the five column values; the clone's uid and parent are fresh defaults, not the
        /// source's.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewDateParametersEntity
            {
                ProcessDate = ProcessDate,
                TaxWeek = TaxWeek,
                TaxMonth = TaxMonth,
                StartOfTaxYear = StartOfTaxYear,
                EndOfTaxYear = EndOfTaxYear
            };
        }

        #endregion ICloneable Members

        /// <summary>
        /// Starts from 37 and folds in the five column values; identity and parent are left out.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, ProcessDate);
            Entity.Hash(ref hash, TaxWeek);
            Entity.Hash(ref hash, TaxMonth);
            Entity.Hash(ref hash, StartOfTaxYear);
            Entity.Hash(ref hash, EndOfTaxYear);

            return hash;
        }
    }
}
