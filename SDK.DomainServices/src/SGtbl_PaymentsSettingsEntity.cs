/*
 * Maps a row of sgtbl_PaymentsSettings to an entity holding the payments switch, an
 * HMRC-with-payments flag, dataset and company identifier strings, a resync hint and the last
 * refresh date. The entity is keyed by an integer ID in PaymentsSettingIdentifier and reports a
 * CompanyIdentifier parent. Validate applies explicit 32-character limits to the two string
 * columns before yielding the generic EntityValidator results. Clone and GetHashCode cover the six
 * settings columns but not the key.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_PaymentsSettings")]
    [MetadataType(typeof(PaymentsSettingEntityMetadata))]
    public class PaymentsSettingEntity : IDomainEntity
    {
        /// <summary>
        /// Both start non-null, and Parent always returns this company identifier object.
        /// </summary>
        private PaymentsSettingIdentifier uid = new PaymentsSettingIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID { 
            get { return uid; } 
            // Null is accepted and then fails the UID check in Validate, while any other
            // identifier type throws InvalidCastException.
            set { uid = (PaymentsSettingIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        { 
            get { return parent; } 
            set { if (uid == null) { uid = new PaymentsSettingIdentifier(); } }
        }
        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType { get { return typeof(PaymentsSettingIdentifier); } }

        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        public PaymentsSettingEntity()
        {
            // The three flags start off false, which is also the bool default.
            PaymentsEnabled = false;
            PayHMRCWithPayments = false;
            ResyncSuggested = false;
        }
        [AccessColumnSource("PaymentsEnabled")]     
        public virtual bool PaymentsEnabled { get; set; }
        [AccessColumnSource("PayHMRCWithPayments")]
        public virtual bool PayHMRCWithPayments { get; set; }
        [StringLength(32, MinimumLength = -1)]
        [AccessColumnSource("DatasetIdentifier")]
        public virtual string DatasetIdentifier { get; set; }
        [AccessColumnSource("ResyncSuggested")]
        public virtual bool ResyncSuggested { get; set; }
        [AccessColumnSource("DateLastRefreshed")]
        public virtual DateTime? DateLastRefreshed { get; set; }
        [StringLength(32, MinimumLength = -1)]
        [AccessColumnSource("CompanyIdentifier")]
        public virtual string CompanyIdentifier { get; set; }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }
            // Each length check runs only when the context selects that member, and null or empty
            // strings skip it. For example, a 33-character DatasetIdentifier yields one result
            // naming that member, while 32 characters pass.
            if (validationContext.ShouldValidate("DatasetIdentifier"))
            {
                if (!String.IsNullOrEmpty(this.DatasetIdentifier))
                {
                    if (this.DatasetIdentifier.Length > 32)
                    {
                        yield return new ValidationResult(String.Format("This field has a maximum length of {0}.", 32), "DatasetIdentifier", UID, Parent);
                    }
                }
            }
            // Same rule as DatasetIdentifier, reported against CompanyIdentifier, and both checks
            // can yield for one entity.
            if (validationContext.ShouldValidate("CompanyIdentifier"))
            {
                if (!String.IsNullOrEmpty(this.CompanyIdentifier))
                {
                    if (this.CompanyIdentifier.Length > 32)
                    {
                        yield return new ValidationResult(String.Format("This field has a maximum length of {0}.", 32), "CompanyIdentifier", UID, Parent);
                    }
                }
            }
            // Generic checks follow the explicit ones, so callers see length errors first when
            // enumerating.
            foreach (ValidationResult wrn in EntityValidator.Validate<PaymentsSettingEntity>(this, validationContext))
            {
                yield return wrn;
            }
        }
    

	  public virtual object Clone()
		{
            // Copies all six settings columns, but the clone keeps the default identifier with ID
            // 0 and a fresh parent from the field initialisers.
            return new PaymentsSettingEntity
            { 
                PaymentsEnabled = this.PaymentsEnabled,
                PayHMRCWithPayments = this.PayHMRCWithPayments,
                DatasetIdentifier = this.DatasetIdentifier,
                ResyncSuggested = this.ResyncSuggested,
                DateLastRefreshed = this.DateLastRefreshed,
                CompanyIdentifier = this.CompanyIdentifier,
            };
		}

		public override int GetHashCode()
		{
			// Starts at 37 and folds the six columns in via Entity.Hash in this order. The ID is
			// left out, so rows with equal settings hash alike.
			int hashCode = 37;
            Entity.Hash(ref hashCode, PaymentsEnabled);
            Entity.Hash(ref hashCode, PayHMRCWithPayments);
            Entity.Hash(ref hashCode, DatasetIdentifier);
            Entity.Hash(ref hashCode, ResyncSuggested);
            Entity.Hash(ref hashCode, DateLastRefreshed);
            Entity.Hash(ref hashCode, CompanyIdentifier);
			return hashCode;
		}
    }

	


    public class PaymentsSettingIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }


        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("ID")]
        public int ID { get; set; }
        public int AutoNumber
        {
            // Always -1, with a setter that drops the value, because ID is the key column.
            get { return -1; }
            set { }
        }

        public virtual object Clone()
		{
            return new PaymentsSettingIdentifier
			{
				ID = this.ID,
			};
		}

        public override int GetHashCode()
        {
            int hashCode = 37;
            Entity.Hash(ref hashCode, ID);
            return hashCode;
        }

        private int Hash(Object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PaymentsSettingIdentifier id = obj as PaymentsSettingIdentifier;
            if (id == null)
            {
                return false;
            }
            // Only ID decides equality, matching the identifier's GetHashCode. ProjectionType and
            // ConcurrencyToken play no part, and Clone copies only ID.
            if (this.ID != id.ID)
            {
                return false;
            }
            return true;
        }
    }
}
