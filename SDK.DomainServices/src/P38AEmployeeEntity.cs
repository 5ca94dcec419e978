/*
 * Maps a row of sgtbl_P38AEmployees to a domain entity keyed by a P38AEmployeeIdentifier under a
 * CompanyIdentifier parent. It holds an employee's name, NI number, role, work dates, pay and
 * submission details, plus a nested AddressEntity. Validate checks only that a UID is present
 * before passing through EntityValidator's results. Clone copies the scalar properties and
 * delegates the address to Entity.NestedClone, while GetHashCode covers the scalar properties but
 * neither the address nor the identifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Has no members, so it adds no metadata to P38AEmployeeEntity.
    /// </summary>
    public class P38AEmployeeEntityMetadata 
    {

    }

    [AccessTableSource("sgtbl_P38AEmployees")]
    [MetadataType(typeof(P38AEmployeeEntityMetadata))]
    public class P38AEmployeeEntity : IDomainEntity
    {
        private P38AEmployeeIdentifier uid = new P38AEmployeeIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public P38AEmployeeEntity()
        {
            // Every new entity gets its own AddressEntity, so Address is non-null unless a caller
            // clears it; ViewInP38AMailbox defaults to true rather than false.
            this.Address = new AddressEntity();
            this.TotalPay = (double?)(0);
            this.P38ASectionID = (int?)(0);
            this.ViewInP38AMailbox = true;
            this.NumberOfSubmissions = (int?)(0);
        }

        #region Properties

        /// <summary>
        /// Has no column attribute, unlike the scalar properties, and is excluded from GetHashCode.
        /// </summary>
        public virtual AddressEntity Address { get; set; }

        [AccessColumnSource("Forename")]
        public virtual string Forename { get; set; }

        [AccessColumnSource("Surname")]
        public virtual string Surname { get; set; }

        [AccessColumnSource("NINumber")]
        public virtual string NINumber { get; set; }

        [AccessColumnSource("EmployedAs")]
        public virtual string EmployedAs { get; set; }

        [AccessColumnSource("WorkStartDate")]
        public virtual DateTime? WorkStartDate { get; set; }

        [AccessColumnSource("WorkEndDate")]
        public virtual DateTime? WorkEndDate { get; set; }

        [AccessColumnSource("TotalPay")]
        public virtual double? TotalPay { get; set; }

        [AccessColumnSource("P38ASectionID")]
        public virtual int? P38ASectionID { get; set; }

        [AccessColumnSource("ViewInP38AMailbox")]
        public virtual bool ViewInP38AMailbox { get; set; }

        [AccessColumnSource("NumberOfSubmissions")]
        public virtual int? NumberOfSubmissions { get; set; }

        #endregion

        #region IDomainEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set 
			{ 
				// Null passes the cast; a different identifier type throws InvalidCastException.
				this.uid = (P38AEmployeeIdentifier)value; 
			}
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set 
			{ 
				if (this.uid == null)
                    this.uid = new P38AEmployeeIdentifier();
			}
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(P38AEmployeeIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

		/// <summary>
		/// Runs as a lazy iterator: only the UID presence check is written here, and every other
		/// result comes from EntityValidator after it.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}


			foreach( var item in EntityValidator.Validate(this, validationContext))
			{
				yield return item;
			}
		}

		#endregion



        public virtual object Clone()
        {
            var clone = new P38AEmployeeEntity {
				Forename = this.Forename, 
				Surname = this.Surname, 
				NINumber = this.NINumber, 
				EmployedAs = this.EmployedAs, 
				WorkStartDate = this.WorkStartDate, 
				WorkEndDate = this.WorkEndDate, 
				TotalPay = this.TotalPay, 
				P38ASectionID = this.P38ASectionID, 
				ViewInP38AMailbox = this.ViewInP38AMailbox, 
				NumberOfSubmissions = this.NumberOfSubmissions			};
            // The clone's constructor has already given it a new AddressEntity; that instance and
            // this entity's Address go to Entity.NestedClone, and its return value becomes the
            // clone's address.
            clone.Address = Entity.NestedClone(clone.Address, this.Address, true);
            return clone;
		}

        /// <summary>
        /// Seeds with 37 and folds in ten scalar properties via Entity.Hash, so entities differing
        /// only in Address or UID hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.Forename);
			Entity.Hash(ref hash, this.Surname);
			Entity.Hash(ref hash, this.NINumber);
			Entity.Hash(ref hash, this.EmployedAs);
			Entity.Hash(ref hash, this.WorkStartDate);
			Entity.Hash(ref hash, this.WorkEndDate);
			Entity.Hash(ref hash, this.TotalPay);
			Entity.Hash(ref hash, this.P38ASectionID);
			Entity.Hash(ref hash, this.ViewInP38AMailbox);
			Entity.Hash(ref hash, this.NumberOfSubmissions);
			
            return hash;
        }
    }
}
