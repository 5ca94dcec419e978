/*
 * Maps one row of view_p35 onto ViewP35Entity, keyed by a ViewP35Identifier of Reference and Name
 * and always parented by a CompanyIdentifier. The constructor sets every numeric column to zero,
 * so a fresh entity holds zeros where a loaded one may hold nulls, while Director starts null.
 * Validate flags a missing UID before deferring to EntityValidator. Clone copies the twelve
 * columns, GetHashCode folds them in the same order, and neither touches the identifier or parent.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Named by the MetadataType attribute on ViewP35Entity. Being empty, it contributes no extra
    /// attributes to the entity's properties.
    /// </summary>
    public class ViewP35EntityMetadata
    {
    }
    
    [AccessTableSource("view_p35")]
    [MetadataType(typeof(ViewP35EntityMetadata))]
    public class ViewP35Entity : IDomainEntity
    {
        #region Fields
        ViewP35Identifier uid = new ViewP35Identifier();
        CompanyIdentifier parent = new CompanyIdentifier();
        #endregion
        #region Properties

        /// <summary>
        /// The cast means only a ViewP35Identifier or null can be assigned; any other IIdentifier
        /// throws InvalidCastException.
        /// </summary>
        public virtual IIdentifier UID { get { return uid; } set { uid = (ViewP35Identifier)value; } }
        public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) uid = new ViewP35Identifier(); } }
        public virtual bool HasParent { get { return true; } }
        public virtual Type IdentityType { get { return typeof(ViewP35Identifier); } }
        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
        #endregion

        #region Constructors
        public ViewP35Entity()
        {
            // Section is a non-nullable Int16, so its zero only restates the default. The nullable
            // columns that follow would otherwise start as null rather than 0.
            Section = 0;
            NIC = 0;
            IncomeTax = 0;
            NICCumulative = 0;
            IncomeTaxCumulative = 0;
            SectionEnd = 0;
            IndexCount = 0;
            EmployerRebate = 0;
            EmployerRebateCumulative = 0;
            EmployeeRebate = 0;
            EmployeeRebateCumulative = 0;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs every known validation against this instance of the entity.  
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Evaluated lazily, so nothing runs until the caller enumerates. A null UID adds its
            // result and the EntityValidator results still follow.
            if (UID == null) yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

            foreach (var validation in EntityValidator.Validate(this, validationContext))
                yield return validation;
        }

        #endregion

        #region Properties

        [AccessColumnSource("Section")]
        public virtual Int16 Section { get; set; }
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Director")]
        public virtual String Director { get; set; }
        [AccessColumnSource("NIC")]
        public virtual double? NIC { get; set; }
        [AccessColumnSource("IncomeTax")]
        public virtual double? IncomeTax { get; set; }
        [AccessColumnSource("NICCumulative")]
        public virtual double? NICCumulative { get; set; }
        [AccessColumnSource("IncomeTaxCumulative")]
        public virtual double? IncomeTaxCumulative { get; set; }
        [AccessColumnSource("SectionEnd")]
        public virtual Int16? SectionEnd { get; set; }
        [AccessColumnSource("IndexCount")]
        public virtual Int16? IndexCount { get; set; }
        [AccessColumnSource("EmployerRebate")]
        public virtual double? EmployerRebate { get; set; }
        [AccessColumnSource("EmployerRebateCumulative")]
        public virtual double? EmployerRebateCumulative { get; set; }
        [AccessColumnSource("EmployeeRebate")]
        public virtual double? EmployeeRebate { get; set; }
        [AccessColumnSource("EmployeeRebateCumulative")]
        public virtual double? EmployeeRebateCumulative { get; set; }

        #endregion

        #region ICloneable

        public virtual Object Clone()
        {
            // The new entity keeps the default identifier and parent from its field initializers.
            // Reference and Name from this instance's UID are therefore not carried over.
            return new ViewP35Entity()
            {
                #region clone
                Section = Section,
                Director = Director,
                NIC = NIC,
                IncomeTax = IncomeTax,
                NICCumulative = NICCumulative,
                IncomeTaxCumulative = IncomeTaxCumulative,
                SectionEnd = SectionEnd,
                IndexCount = IndexCount,
                EmployerRebate = EmployerRebate,
                EmployerRebateCumulative = EmployerRebateCumulative,
                EmployeeRebate = EmployeeRebate,
                EmployeeRebateCumulative = EmployeeRebateCumulative
                #endregion
            };
        }

        #endregion

        #region ValueType

        public override Int32 GetHashCode()
        {
            // Seed 37, with each of the twelve columns folded in through Entity.Hash in the same
            // order Clone lists them. Changing the order changes every resulting hash.
            Int32 hash = 37;

            #region gethashcode
            Entity.Hash(ref hash, Section);
            Entity.Hash(ref hash, Director);
            Entity.Hash(ref hash, NIC);
            Entity.Hash(ref hash, IncomeTax);
            Entity.Hash(ref hash, NICCumulative);
            Entity.Hash(ref hash, IncomeTaxCumulative);
            Entity.Hash(ref hash, SectionEnd);
            Entity.Hash(ref hash, IndexCount);
            Entity.Hash(ref hash, EmployerRebate);
            Entity.Hash(ref hash, EmployerRebateCumulative);
            Entity.Hash(ref hash, EmployeeRebate);
            Entity.Hash(ref hash, EmployeeRebateCumulative);
            #endregion

            return hash;
        }

        #endregion

    }

}
