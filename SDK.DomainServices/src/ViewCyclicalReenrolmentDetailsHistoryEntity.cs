/*
 * Holds one row of the cyclical re-enrolment details history view, with each property mapped by
 * AccessColumnSource to a column of the table named in AccessTableSource. The entity is always
 * parented by a CompanyIdentifier, and its identifier type has no key fields. Validate checks the
 * UID and then hands off to EntityValidator, while Clone and GetHashCode work only on the seven
 * column values.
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
    /// Empty; MetadataType on the entity names this class as the place for data annotations on its
    /// properties, and none are declared.
    /// </summary>
    public class ViewCyclicalReenrolmentDetailsHistoryEntityMetadata
    {
    }

    [AccessTableSource("view_cyclicalreenrolmentdetailshistory")]
    [MetadataType(typeof(ViewCyclicalReenrolmentDetailsHistoryEntityMetadata))]
    public class ViewCyclicalReenrolmentDetailsHistoryEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable
    {
        /// <summary>
        /// Both are created up front so that UID and Parent are non-null on a new instance.
        /// </summary>
        private ViewCyclicalReenrolmentDetailsHistoryIdentifier uid = new ViewCyclicalReenrolmentDetailsHistoryIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public ViewCyclicalReenrolmentDetailsHistoryEntity()
        {
            CRSettingsConfirmed = false;
            InfoPromptShown = false;
            ExcludeOptOutEmployeesFromCR = false;
        }

        #region IDomainEntity Members

        /// <summary>
        /// The setter casts, so assigning an identifier of another type throws
        /// InvalidCastException, while assigning null stores null and makes Validate's UID check
        /// fail.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return uid; }
            set { uid = (ViewCyclicalReenrolmentDetailsHistoryIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            // The assigned value is ignored: parent keeps its initial CompanyIdentifier, and the
            // setter only recreates uid if it has been set to null.
            set
            {
                if (uid == null)
                {
                    uid = new ViewCyclicalReenrolmentDetailsHistoryIdentifier();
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
            get { return typeof(ViewCyclicalReenrolmentDetailsHistoryIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion IDomainEntity Members

        #region IEntity Members

        /// <summary>
        /// Runs lazily as an iterator, so nothing is checked until the results are enumerated, and
        /// a missing UID is reported before any property results.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // must have UID
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            #region Property Validation

            foreach (ValidationResult validationResult in EntityValidator.Validate<ViewCyclicalReenrolmentDetailsHistoryEntity>(this, validationContext))
            {
                yield return (validationResult);
            }

            #endregion
        }

        #endregion IEntity Members

        [AccessColumnSource("CRPeriodStart")]
        public virtual DateTime? CRPeriodStart { get; set; }

        [AccessColumnSource("CRDate")]
        public virtual DateTime? CRDate { get; set; }

        /// <summary>
        /// Unlike the other dates this one is not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        [AccessColumnSource("AnniversaryDate")]
        public virtual DateTime AnniversaryDate { get; set; }

        [AccessColumnSource("CRSettingsConfirmed")]
        public virtual bool CRSettingsConfirmed { get; set; }

        [AccessColumnSource("InfoPromptShown")]
        public virtual bool InfoPromptShown { get; set; }

        [AccessColumnSource("ExcludeOptOutEmployeesFromCR")]
        public virtual bool ExcludeOptOutEmployeesFromCR { get; set; }

        [AccessColumnSource("CRPeriodEnd")]
        public virtual DateTime? CRPeriodEnd { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Copies the seven column values only; the clone gets its own fresh uid and parent from
        /// the field initializers rather than the source's.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCyclicalReenrolmentDetailsHistoryEntity
            {
                CRPeriodStart = CRPeriodStart,
                CRDate = CRDate,
                AnniversaryDate = AnniversaryDate,
                CRSettingsConfirmed = CRSettingsConfirmed,
                InfoPromptShown = InfoPromptShown,
                ExcludeOptOutEmployeesFromCR = ExcludeOptOutEmployeesFromCR,
                CRPeriodEnd = CRPeriodEnd
            };
        }

        #endregion ICloneable Members

        /// <summary>
        /// Starts from 37 and folds in each column value; UID and Parent take no part, so rows with
        /// equal values hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, CRPeriodStart);
            Entity.Hash(ref hash, CRDate);
            Entity.Hash(ref hash, AnniversaryDate);
            Entity.Hash(ref hash, CRSettingsConfirmed);
            Entity.Hash(ref hash, InfoPromptShown);
            Entity.Hash(ref hash, ExcludeOptOutEmployeesFromCR);
            Entity.Hash(ref hash, CRPeriodEnd);

            return hash;
        }
    }
}
