/*
 * Holds one entry of an employee's job history, keyed by EmployeeJobHistoryIdentifier, whose
 * Instance and Reference make up the key and whose Reference also links to the employee. Its
 * Parent setter stores the caller's EmployeeIdentifier instead of copying it, and ignores null.
 * Validate only checks for a key before handing over to EntityValidator; the history fields have
 * no checks or defaults here. Clone and GetHashCode cover the ten history fields and leave out the
 * key, AccessLevel and PaymentPeriod.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class EmployeeJobHistoryEntityMetadata
    {

    }

    [MetadataType(typeof(EmployeeJobHistoryEntityMetadata))]
    [AccessTableSource("sgtbl_EmployeeJobHistory")]
    public class EmployeeJobHistoryEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        /// <summary>
        /// Starts with Instance and Reference 0; Instance can be set through the key's AutoNumber.
        /// </summary>
        private EmployeeJobHistoryIdentifier uid = new EmployeeJobHistoryIdentifier();
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        #region IEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // Any IIdentifier other than EmployeeJobHistoryIdentifier raises InvalidCastException
            // here; null is accepted and later makes Validate report a missing key.
            set { this.uid = (EmployeeJobHistoryIdentifier)value; }
        }

        #endregion IEntity Members

        #region IDomainEntity Members

        /// <summary>
        /// The getter copies uid.Reference into the parent, and the setter makes sure a key exists
        /// and copies the given parent's Reference into it.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                // Because the stored parent may be the caller's own object, this write also
                // changes that object's Reference.
                if (this.uid != null)
                    this.parent.Reference = this.uid.Reference;
                return this.parent;
            }
            set
            {
                if (this.uid == null)
                    this.uid = new EmployeeJobHistoryIdentifier();
                // A null value leaves both the cached parent and the key's Reference as they were,
                // rather than resetting Reference to 0.
                if (value != null)
                {
                    // The direct cast raises InvalidCastException for any other identifier type;
                    // the same instance is then kept, so the caller and this entity share it.
                    this.parent = (EmployeeIdentifier)value;
                    this.uid.Reference = this.parent.Reference;
                }
            }
        }

        public virtual bool HasParent { get { return true; } }

        #endregion IDomainEntity Members

        public virtual Type IdentityType { get { return typeof(EmployeeJobHistoryIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(EmployeeIdentifier); } }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Lazy iterator: nothing runs until enumerated, and a missing key does not stop the
            // EntityValidator results from following.
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent) ;
            }

            // MinEmp[Accesslevel], (JobTitle), [DateTo], [Grade], [Notes], [NoticePeriod], [NoticeDetails], 
            //[EmploymentPeriod], [EmploymentDetails], [SSPTerms], [SSPDetails] 

            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        /// <summary>
        /// No defaults are set, so all history fields start null.
        /// </summary>
        public EmployeeJobHistoryEntity()
        {

        }

        #region IDomainEntityAccessLevel Members

        public virtual short? AccessLevel { get; set; }

        #endregion IDomainEntityAccessLevel Members

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
        [AccessColumnSource("JobTitle")]
        public virtual string JobTitle { get; set; }
        [AccessColumnSource("DateTo")]
        public virtual DateTime? DateTo { get; set; }
        [AccessColumnSource("Grade")]
        public virtual string Grade { get; set; }
        [AccessColumnSource("Notes")]
        public virtual string Notes { get; set; }
        [AccessColumnSource("NoticePeriod")]
        public virtual string NoticePeriod { get; set; }
        [AccessColumnSource("NoticeDetails")]
        public virtual string NoticeDetails { get; set; }
        [AccessColumnSource("EmploymentPeriod")]
        public virtual string EmploymentPeriod { get; set; }
        [AccessColumnSource("EmploymentDetails")]
        public virtual string EmploymentDetails { get; set; }
        [AccessColumnSource("SSPTerms")]
        public virtual string SSPTerms { get; set; }
        [AccessColumnSource("SSPDetails")]
        public virtual string SSPDetails { get; set; }

        /// <summary>
        /// The clone gets a new key from the field initializer, so its Instance and Reference start
        /// at 0, and its parent object is a fresh one.
        /// </summary>
        public virtual object Clone()
        {
            EmployeeJobHistoryEntity clone = new EmployeeJobHistoryEntity();
            clone.JobTitle = this.JobTitle;
            clone.DateTo = this.DateTo;
            clone.Grade = this.Grade;
            clone.Notes = this.Notes;
            clone.NoticePeriod = this.NoticePeriod;
            clone.NoticeDetails = this.NoticeDetails;
            clone.EmploymentPeriod = this.EmploymentPeriod;
            clone.EmploymentDetails = this.EmploymentDetails;
            clone.SSPTerms = this.SSPTerms;
            clone.SSPDetails = this.SSPDetails;

            return clone;
        }

        /// <summary>
        /// Seeds with 37 and folds in the ten fields Clone copies, in the same order.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.JobTitle);
            Entity.Hash(ref hash, this.DateTo);
            Entity.Hash(ref hash, this.Grade);
            Entity.Hash(ref hash, this.Notes);
            Entity.Hash(ref hash, this.NoticePeriod);
            Entity.Hash(ref hash, this.NoticeDetails);
            Entity.Hash(ref hash, this.EmploymentPeriod);
            Entity.Hash(ref hash, this.EmploymentDetails);
            Entity.Hash(ref hash, this.SSPTerms);
            Entity.Hash(ref hash, this.SSPDetails);
            return hash;
        }
    }
}
