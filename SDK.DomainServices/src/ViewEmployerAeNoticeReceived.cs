/*
 * Holds one row of the employer AE notice received view, as an entity that belongs to a company.
 * It carries three mapped column values, an identifier of its own and a company identifier as
 * parent. Validate reports a missing UID and then hands off to EntityValidator. Clone and
 * GetHashCode both work over the three column values only and leave the identifiers out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [AccessTableSource("view_employeraenoticereceived")]
    [MetadataType(typeof(ViewEmployerAeNoticeReceivedEntityMetadata))]
    public class ViewEmployerAeNoticeReceivedEntity : IDomainEntity
    {

        /// <summary>
        /// Only NoticeType gets an explicit start value. DateReceived stays at DateTime.MinValue
        /// and Notes stays null until they are assigned.
        /// </summary>
        public ViewEmployerAeNoticeReceivedEntity()  {

            this.NoticeType = 0;

        }

        /// <summary>
        /// Created eagerly, so UID is non-null on a new entity. It becomes null only if a caller
        /// assigns null to UID.
        /// </summary>
        private ViewEmployerAeNoticeReceivedIdentifier uid = new ViewEmployerAeNoticeReceivedIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual SDK.CrossCutting.IIdentifier UID {
            get {
                return this.uid;
            }
            set {
                // The cast throws InvalidCastException for any other IIdentifier type. Null passes
                // the cast and is stored.
                this.uid = (ViewEmployerAeNoticeReceivedIdentifier)value;
            }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent {
            get {
                return this.parent;
            }
            set {
                if (this.uid == null) {
                    this.uid = new ViewEmployerAeNoticeReceivedIdentifier();
                }
            }
        }

        public virtual bool HasParent {
            get {
                return true;
            }
        }

        public virtual System.Type IdentityType {
            get {
                return typeof(ViewEmployerAeNoticeReceivedIdentifier);
            }
        }

        public virtual System.Type ParentIdentityType {
            get {
                return typeof(CompanyIdentifier);
            }
        }

        #region [ Properties ]

        #region NoticeType : pri

		[AccessColumnSource("NoticeType")]
        public virtual System.Int16 NoticeType {
            get;
            set;
        }

        #endregion NoticeType : pri

        #region DateReceived : pri

		[AccessColumnSource("DateReceived")]
        public virtual System.DateTime DateReceived {
            get;
            set;
        }

        #endregion DateReceived : pri

        #region Notes : pri

		[AccessColumnSource("Notes")]
        public virtual System.String Notes {
            get;
            set;
        }

        #endregion Notes : pri
        #endregion [ Properties ]

        /// <summary>
        /// This is an iterator, so neither the UID check nor EntityValidator runs until the results
        /// are enumerated. A null UID yields its result ahead of all the others.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
            if (this.UID == null) {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // The foreach casts each item to ValidationResult, so any other IValidationResult type
            // coming from EntityValidator would throw InvalidCastException.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) {
                yield return result;
            }
        }

        /// <summary>
        /// The copy gets new identifier and parent objects from the field initialisers, not this
        /// entity's UID.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployerAeNoticeReceivedEntity
            {
                NoticeType = this.NoticeType,
                DateReceived = this.DateReceived,
                Notes = this.Notes,
            };
        }
	
		/// <summary>
		/// Starts from 37 and folds in each column value through Entity.Hash. Changing any of the
		/// three properties can therefore change the hash, so an entity must not be changed while
		/// it sits in a hash-based collection.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.NoticeType);
			Entity.Hash(ref result, this.DateReceived);
			Entity.Hash(ref result, this.Notes);
			return result;
		}
    }

    public class ViewEmployerAeNoticeReceivedEntityMetadata
    {
    }
}
