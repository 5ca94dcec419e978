/*
 * Maps one row of view_p38aemployees onto ViewP38AEmployeesEntity: names, five address lines,
 * NINumber, role, work dates, pay and submission details. Each row is keyed by a
 * ViewP38AEmployeesIdentifier holding Reference and always parented by a CompanyIdentifier.
 * Validate flags a missing UID and then defers to EntityValidator. Clone and GetHashCode use the
 * sixteen column properties in one shared order and leave the identifier and parent out.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Named by the MetadataType attribute on the entity below. With no members, it adds no
    /// annotations to any property.
    /// </summary>
    public class ViewP38AEmployeesEntityMetadata
    {
    }
    
    [AccessTableSource("view_p38aemployees")]
    [MetadataType(typeof(ViewP38AEmployeesEntityMetadata))]
    public class ViewP38AEmployeesEntity : IDomainEntity
    {
        #region Fields
        /// <summary>
        /// Initialised here so UID is never null unless null is explicitly assigned.
        /// </summary>
        ViewP38AEmployeesIdentifier uid = new ViewP38AEmployeesIdentifier();
        CompanyIdentifier parent = new CompanyIdentifier();
        #endregion
        #region Properties

        /// <summary>
        /// Casting in the setter rejects any other IIdentifier type with InvalidCastException but
        /// lets null through to be caught by Validate.
        /// </summary>
        public virtual IIdentifier UID { get { return uid; } set { uid = (ViewP38AEmployeesIdentifier)value; } }
        public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) uid = new ViewP38AEmployeesIdentifier(); } }
        public virtual bool HasParent { get { return true; } }
        public virtual Type IdentityType { get { return typeof(ViewP38AEmployeesIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
        #endregion

        #region Constructors
        public ViewP38AEmployeesEntity()
        {
            // Only these three columns start at zero. ViewInP38AMailbox, the dates and the strings
            // stay null until set, so a new entity reports TotalPay as 0 but ViewInP38AMailbox as
            // null.
            TotalPay = 0;
            P38ASectionID = 0;
            NumberOfSubmissions = 0;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs every known validation against this instance of the entity.  
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Lazy iterator: the UID check and the EntityValidator pass run only as the caller
            // enumerates, and both contribute even when UID is null.
            if (UID == null) yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

            foreach (var validation in EntityValidator.Validate(this, validationContext))
                yield return validation;
        }

        #endregion

        #region Properties

        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime? EndOfTaxYear { get; set; }
        [AccessColumnSource("Forename")]
        public virtual String Forename { get; set; }
        [AccessColumnSource("Surname")]
        public virtual String Surname { get; set; }
        [AccessColumnSource("Address1")]
        public virtual String Address1 { get; set; }
        [AccessColumnSource("Address2")]
        public virtual String Address2 { get; set; }
        [AccessColumnSource("Address3")]
        public virtual String Address3 { get; set; }
        [AccessColumnSource("Address4")]
        public virtual String Address4 { get; set; }
        [AccessColumnSource("Address5")]
        public virtual String Address5 { get; set; }
        [AccessColumnSource("NINumber")]
        public virtual String NINumber { get; set; }
        [AccessColumnSource("EmployedAs")]
        public virtual String EmployedAs { get; set; }
        [AccessColumnSource("WorkStartDate")]
        public virtual DateTime? WorkStartDate { get; set; }
        [AccessColumnSource("WorkEndDate")]
        public virtual DateTime? WorkEndDate { get; set; }
        [AccessColumnSource("TotalPay")]
        public virtual double? TotalPay { get; set; }
        [AccessColumnSource("P38ASectionID")]
        public virtual Int32? P38ASectionID { get; set; }
        [AccessColumnSource("ViewInP38AMailbox")]
        public virtual Int32? ViewInP38AMailbox { get; set; }
        [AccessColumnSource("NumberOfSubmissions")]
        public virtual Int32? NumberOfSubmissions { get; set; }

        #endregion

        #region ICloneable

        public virtual Object Clone()
        {
            // The copy gets fresh default identifier and parent objects from the field
            // initializers. Only the sixteen column values listed here are taken from this
            // instance.
            return new ViewP38AEmployeesEntity()
            {
                #region clone
                EndOfTaxYear = EndOfTaxYear,
                Forename = Forename,
                Surname = Surname,
                Address1 = Address1,
                Address2 = Address2,
                Address3 = Address3,
                Address4 = Address4,
                Address5 = Address5,
                NINumber = NINumber,
                EmployedAs = EmployedAs,
                WorkStartDate = WorkStartDate,
                WorkEndDate = WorkEndDate,
                TotalPay = TotalPay,
                P38ASectionID = P38ASectionID,
                ViewInP38AMailbox = ViewInP38AMailbox,
                NumberOfSubmissions = NumberOfSubmissions
                #endregion
            };
        }

        #endregion

        #region ValueType

        public override Int32 GetHashCode()
        {
            // Seed 37 with each column folded in through Entity.Hash, in the same order as Clone.
            // Adding a column means adding it both here and in Clone.
            Int32 hash = 37;

            #region gethashcode
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, Forename);
            Entity.Hash(ref hash, Surname);
            Entity.Hash(ref hash, Address1);
            Entity.Hash(ref hash, Address2);
            Entity.Hash(ref hash, Address3);
            Entity.Hash(ref hash, Address4);
            Entity.Hash(ref hash, Address5);
            Entity.Hash(ref hash, NINumber);
            Entity.Hash(ref hash, EmployedAs);
            Entity.Hash(ref hash, WorkStartDate);
            Entity.Hash(ref hash, WorkEndDate);
            Entity.Hash(ref hash, TotalPay);
            Entity.Hash(ref hash, P38ASectionID);
            Entity.Hash(ref hash, ViewInP38AMailbox);
            Entity.Hash(ref hash, NumberOfSubmissions);
            #endregion

            return hash;
        }

        #endregion

    }

}
