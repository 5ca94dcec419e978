using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// There are no comments for ViewPayslipAttachmentsEntityMetadata in the schema.
    /// </summary>
    public class ViewPayslipAttachmentsEntityMetadata
    {
        /// <summary>
        /// This class has no members. The MetadataType attribute on the entity points at it, but it
        /// adds no rules of its own.
        /// </summary>
        public ViewPayslipAttachmentsEntityMetadata()
        {
        }
    }

    /// <summary>
    /// There are no comments for ViewPayslipAttachmentsEntity in the schema.
    /// </summary>
    [AccessTableSource("view_payslipattachments")]
    [MetadataType(typeof(ViewPayslipAttachmentsEntityMetadata))]
    public class ViewPayslipAttachmentsEntity : IDomainEntity
    {
        /// <summary>
        /// Setting this casts to ViewPayslipAttachmentsIdentifier. Any other identifier type throws
        /// InvalidCastException, while null passes the cast and leaves UID null.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = (ViewPayslipAttachmentsIdentifier)value;
            }
        }

        /// <summary>
        /// Starts non-null, so a new entity passes the UID check in Validate until something
        /// assigns null.
        /// </summary>
        private ViewPayslipAttachmentsIdentifier uid = new ViewPayslipAttachmentsIdentifier();

        /// <summary>
        /// The getter always returns the CompanyIdentifier created with the entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            // The assigned value is never stored. The only effect of setting Parent is to replace
            // a null uid with a fresh identifier.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewPayslipAttachmentsIdentifier();
                }
            }
        }

        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// This is always true, matching the non-null parent field.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Must name the same type that the UID setter casts to.
        /// </summary>
        public virtual System.Type IdentityType
        {
            get
            {
                return typeof(ViewPayslipAttachmentsIdentifier);
            }
        }

        /// <summary>
        /// Must name the same type as the parent field.
        /// </summary>
        public virtual System.Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// There are no comments for NumItems in the schema.
        /// </summary>
        [AccessColumnSource("NumItems")]
        public virtual short? NumItems
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for HistoryRef in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("HistoryRef")]
        public virtual string HistoryRef
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc1 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc1")]
        public virtual string Desc1
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total1 in the schema.
        /// </summary>
        [AccessColumnSource("Total1")]
        public virtual double? Total1
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD1 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD1")]
        public virtual double? TotalTD1
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc2 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc2")]
        public virtual string Desc2
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total2 in the schema.
        /// </summary>
        [AccessColumnSource("Total2")]
        public virtual double? Total2
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD2 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD2")]
        public virtual double? TotalTD2
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc3 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc3")]
        public virtual string Desc3
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total3 in the schema.
        /// </summary>
        [AccessColumnSource("Total3")]
        public virtual double? Total3
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD3 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD3")]
        public virtual double? TotalTD3
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc4 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc4")]
        public virtual string Desc4
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total4 in the schema.
        /// </summary>
        [AccessColumnSource("Total4")]
        public virtual double? Total4
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD4 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD4")]
        public virtual double? TotalTD4
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc5 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc5")]
        public virtual string Desc5
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total5 in the schema.
        /// </summary>
        [AccessColumnSource("Total5")]
        public virtual double? Total5
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD5 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD5")]
        public virtual double? TotalTD5
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc6 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc6")]
        public virtual string Desc6
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total6 in the schema.
        /// </summary>
        [AccessColumnSource("Total6")]
        public virtual double? Total6
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD6 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD6")]
        public virtual double? TotalTD6
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc7 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc7")]
        public virtual string Desc7
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total7 in the schema.
        /// </summary>
        [AccessColumnSource("Total7")]
        public virtual double? Total7
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD7 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD7")]
        public virtual double? TotalTD7
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc8 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc8")]
        public virtual string Desc8
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total8 in the schema.
        /// </summary>
        [AccessColumnSource("Total8")]
        public virtual double? Total8
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD8 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD8")]
        public virtual double? TotalTD8
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc9 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc9")]
        public virtual string Desc9
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total9 in the schema.
        /// </summary>
        [AccessColumnSource("Total9")]
        public virtual double? Total9
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD9 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD9")]
        public virtual double? TotalTD9
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc10 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc10")]
        public virtual string Desc10
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total10 in the schema.
        /// </summary>
        [AccessColumnSource("Total10")]
        public virtual double? Total10
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD10 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD10")]
        public virtual double? TotalTD10
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc11 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc11")]
        public virtual string Desc11
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total11 in the schema.
        /// </summary>
        [AccessColumnSource("Total11")]
        public virtual double? Total11
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD11 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD11")]
        public virtual double? TotalTD11
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Desc12 in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Desc12")]
        public virtual string Desc12
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Total12 in the schema.
        /// </summary>
        [AccessColumnSource("Total12")]
        public virtual double? Total12
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TotalTD12 in the schema.
        /// </summary>
        [AccessColumnSource("TotalTD12")]
        public virtual double? TotalTD12
        {
            get;
            set;
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated. A null UID yields
        /// one result and validation carries on into EntityValidator rather than stopping.
        /// </summary>
        public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The attribute-based checks, such as StringLength on HistoryRef and the DescN
            // columns, run here after the UID check.
            var entityValidationResults = EntityValidator.Validate(this, validationContext);

            foreach (var entityValidationResult in entityValidationResults)
            {
                yield return entityValidationResult;
            }

        }
        /// <summary>
        /// NumItems and all 24 total columns start at 0. HistoryRef and the twelve DescN columns
        /// are left null, which the MinimumLength 1 rule allows.
        /// </summary>
        public ViewPayslipAttachmentsEntity()
        {
            this.NumItems = ((short?)(0));
            this.Total1 = ((double?)(0));
            this.TotalTD1 = ((double?)(0));
            this.Total2 = ((double?)(0));
            this.TotalTD2 = ((double?)(0));
            this.Total3 = ((double?)(0));
            this.TotalTD3 = ((double?)(0));
            this.Total4 = ((double?)(0));
            this.TotalTD4 = ((double?)(0));
            this.Total5 = ((double?)(0));
            this.TotalTD5 = ((double?)(0));
            this.Total6 = ((double?)(0));
            this.TotalTD6 = ((double?)(0));
            this.Total7 = ((double?)(0));
            this.TotalTD7 = ((double?)(0));
            this.Total8 = ((double?)(0));
            this.TotalTD8 = ((double?)(0));
            this.Total9 = ((double?)(0));
            this.TotalTD9 = ((double?)(0));
            this.Total10 = ((double?)(0));
            this.TotalTD10 = ((double?)(0));
            this.Total11 = ((double?)(0));
            this.TotalTD11 = ((double?)(0));
            this.Total12 = ((double?)(0));
            this.TotalTD12 = ((double?)(0));
        }

        /// <summary>
        /// Copies column values only. The clone keeps the fresh uid and parent created by its own
        /// constructor, not this entity's identifiers. Strings are shared by reference.
        /// </summary>
        public virtual object Clone()
        {
            // Fields are listed group by group, matching GetHashCode. A column missing here is
            // silently lost from the copy.
            return new ViewPayslipAttachmentsEntity()
            {
                NumItems = this.NumItems,
                HistoryRef = this.HistoryRef,
                Desc1 = this.Desc1,
                Total1 = this.Total1,
                TotalTD1 = this.TotalTD1,
                Desc2 = this.Desc2,
                Total2 = this.Total2,
                TotalTD2 = this.TotalTD2,
                Desc3 = this.Desc3,
                Total3 = this.Total3,
                TotalTD3 = this.TotalTD3,
                Desc4 = this.Desc4,
                Total4 = this.Total4,
                TotalTD4 = this.TotalTD4,
                Desc5 = this.Desc5,
                Total5 = this.Total5,
                TotalTD5 = this.TotalTD5,
                Desc6 = this.Desc6,
                Total6 = this.Total6,
                TotalTD6 = this.TotalTD6,
                Desc7 = this.Desc7,
                Total7 = this.Total7,
                TotalTD7 = this.TotalTD7,
                Desc8 = this.Desc8,
                Total8 = this.Total8,
                TotalTD8 = this.TotalTD8,
                Desc9 = this.Desc9,
                Total9 = this.Total9,
                TotalTD9 = this.TotalTD9,
                Desc10 = this.Desc10,
                Total10 = this.Total10,
                TotalTD10 = this.TotalTD10,
                Desc11 = this.Desc11,
                Total11 = this.Total11,
                TotalTD11 = this.TotalTD11,
                Desc12 = this.Desc12,
                Total12 = this.Total12,
                TotalTD12 = this.TotalTD12
            };
        }

        /// <summary>
        /// The hash starts at 37 and mixes in NumItems and HistoryRef, then each group's DescN,
        /// TotalN and TotalTDN in turn. Identifiers are not included, so equal columns give equal
        /// hashes whatever the UID.
        /// </summary>
        public override int GetHashCode()
        {
            // The order of the calls below is part of the result. Moving a group or a field
            // changes every hash value that is produced.
            int hash = 37;

            Entity.Hash(ref hash, this.NumItems);
            Entity.Hash(ref hash, this.HistoryRef);
            Entity.Hash(ref hash, this.Desc1);
            Entity.Hash(ref hash, this.Total1);
            Entity.Hash(ref hash, this.TotalTD1);
            Entity.Hash(ref hash, this.Desc2);
            Entity.Hash(ref hash, this.Total2);
            Entity.Hash(ref hash, this.TotalTD2);
            Entity.Hash(ref hash, this.Desc3);
            Entity.Hash(ref hash, this.Total3);
            Entity.Hash(ref hash, this.TotalTD3);
            Entity.Hash(ref hash, this.Desc4);
            Entity.Hash(ref hash, this.Total4);
            Entity.Hash(ref hash, this.TotalTD4);
            Entity.Hash(ref hash, this.Desc5);
            Entity.Hash(ref hash, this.Total5);
            Entity.Hash(ref hash, this.TotalTD5);
            Entity.Hash(ref hash, this.Desc6);
            Entity.Hash(ref hash, this.Total6);
            Entity.Hash(ref hash, this.TotalTD6);
            Entity.Hash(ref hash, this.Desc7);
            Entity.Hash(ref hash, this.Total7);
            Entity.Hash(ref hash, this.TotalTD7);
            Entity.Hash(ref hash, this.Desc8);
            Entity.Hash(ref hash, this.Total8);
            Entity.Hash(ref hash, this.TotalTD8);
            Entity.Hash(ref hash, this.Desc9);
            Entity.Hash(ref hash, this.Total9);
            Entity.Hash(ref hash, this.TotalTD9);
            Entity.Hash(ref hash, this.Desc10);
            Entity.Hash(ref hash, this.Total10);
            Entity.Hash(ref hash, this.TotalTD10);
            Entity.Hash(ref hash, this.Desc11);
            Entity.Hash(ref hash, this.Total11);
            Entity.Hash(ref hash, this.TotalTD11);
            Entity.Hash(ref hash, this.Desc12);
            Entity.Hash(ref hash, this.Total12);
            Entity.Hash(ref hash, this.TotalTD12);

            return hash;
        }
    }

    /// <summary>
    /// There are no comments for ViewPayslipAttachmentsIdentifier in the schema.
    /// </summary>
    public class ViewPayslipAttachmentsIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        /// <summary>
        /// Reference is the only key value. Clone copies it, GetHashCode mixes it in, and Equals
        /// compares it, so these three must change together.
        /// </summary>
        [AccessColumnSource("Reference")]
        public int Reference
        {
            get;
            set;
        }

        /// <summary>
        /// This always reads -1, and the setter throws away whatever is assigned.
        /// </summary>
        public int AutoNumber
        {
            get { return -1; }
            set {; }
        }

        public virtual object Clone()
        {
            var id = new ViewPayslipAttachmentsIdentifier();

            id.Reference = Reference;

            return id;
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, Reference);

            return hash;
        }

        /// <summary>
        /// Returns 0 for null. Nothing in this class calls it; GetHashCode uses Entity.Hash.
        /// </summary>
        private int Hash(Object obj)
        {
            if (obj == null)
            {
                return (0);
            }

            return (obj.GetHashCode());
        }

        /// <summary>
        /// Two identifiers are equal only when both are this exact type and their Reference values
        /// match.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            ViewPayslipAttachmentsIdentifier v = obj as ViewPayslipAttachmentsIdentifier;

            if (v == null)
                return false;

            if (this.Reference != v.Reference)
            {
                return false;
            }

            return true;
        }

    }

}
