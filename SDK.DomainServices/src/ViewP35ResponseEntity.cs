/*
 * Maps each row of the year-end response view onto an entity tied to a company, with an empty
 * metadata class beside it for validation attributes. The entity builds its identifier and its
 * parent identifier when it is constructed. UID can be replaced with an identifier of the same
 * type, but Parent cannot be replaced. Each mapped property names its view column through
 * AccessColumnSource. Validate checks the UID first and then hands the entity to EntityValidator.
 * Clone and GetHashCode walk the same column list in the same order, so all three must be changed
 * together.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty metadata holder. It adds no rules unless attributes are put on it.
    /// </summary>
    public class ViewP35ResponseEntityMetadata
    {
    }
    
    /// <summary>
    /// Maps rows of view_p35response, the year-end answers. All instances share one identity
    /// because the identifier has no key columns.
    /// </summary>
    [AccessTableSource("view_p35response")]
    [MetadataType(typeof(ViewP35ResponseEntityMetadata))]
    public class ViewP35ResponseEntity : IDomainEntity
    {
        #region Fields
        /// <summary>
        /// Because this is created eagerly, UID is only null after a caller assigns null. Assigning
        /// Parent afterwards puts a fresh default identifier back in place.
        /// </summary>
        ViewP35ResponseIdentifier uid = new ViewP35ResponseIdentifier();
        /// <summary>
        /// This field is never reassigned in this class, so Parent always returns this instance. A
        /// clone gets its own separate CompanyIdentifier.
        /// </summary>
        CompanyIdentifier parent = new CompanyIdentifier();
        #endregion
        #region Properties

        /// <summary>
        /// An IIdentifier of any other type makes the cast throw InvalidCastException. Null passes
        /// the cast and is then reported by Validate.
        /// </summary>
        public virtual IIdentifier UID { get { return uid; } set { uid = (ViewP35ResponseIdentifier)value; } }
        /// <summary>
        /// Assignments are discarded. Parent is fixed to the CompanyIdentifier made at
        /// construction.
        /// </summary>
        public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) uid = new ViewP35ResponseIdentifier(); } }
        /// <summary>
        /// Always true, which fits the parent field never being null.
        /// </summary>
        public virtual bool HasParent { get { return true; } }
        /// <summary>
        /// This is the same type the UID setter casts to, so identifiers built from this type pass
        /// that cast.
        /// </summary>
        public virtual Type IdentityType { get { return typeof(ViewP35ResponseIdentifier); } }
        /// <summary>
        /// Matches the declared type of the parent field that Parent returns.
        /// </summary>
        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
        #endregion

        #region Constructors
        /// <summary>
        /// Every answer field starts at 2 rather than null or 0. Amount fields start at 0. Text,
        /// declaration strings, EndOfTaxYear and YearEnd stay null. Code that checks for an
        /// unanswered question must compare against 2, not null.
        /// </summary>
        public ViewP35ResponseEntity()
        {
            // These assignments go through the virtual setters, so a subclass that overrides a
            // setter runs its own code during construction.
            Question1 = 2;
            Question2 = 2;
            Question3 = 2;
            Question4a = 2;
            Question4b = 2;
            Question5a = 2;
            Question5b = 2;
            Question6a = 2;
            Question6b = 2;
            // Declaration1Ans is the one integer declaration field, and it starts at 2 like the
            // answers. Declaration1 to Declaration4 are strings and start null.
            Declaration1Ans = 2;
            // With the four amount fields at 0, a new instance hashes differently from one whose
            // amounts are null.
            NICHoliday = 0;
            SubcontractorsTax = 0;
            CISDeductions = 0;
            TaxFreeIncentives = 0;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs every known validation against this instance of the entity.  
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Missing UID is reported before the attribute-based checks. Both are produced lazily.
            if (UID == null) yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

            // Results are produced one at a time, so any exception from EntityValidator shows up
            // while the caller enumerates, not when Validate is called.
            foreach (var validation in EntityValidator.Validate(this, validationContext))
                yield return validation;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every column name here matches its property name, so renaming a property leaves its
        /// mapping unchanged unless the attribute string is also edited.
        /// </summary>
        [AccessColumnSource("Question1")]
        public virtual Int32? Question1 { get; set; }
        [AccessColumnSource("Question2")]
        public virtual Int32? Question2 { get; set; }
        [AccessColumnSource("Question3")]
        public virtual Int32? Question3 { get; set; }
        [AccessColumnSource("Question4a")]
        public virtual Int32? Question4a { get; set; }
        [AccessColumnSource("Question4b")]
        public virtual Int32? Question4b { get; set; }
        [AccessColumnSource("Question5a")]
        public virtual Int32? Question5a { get; set; }
        [AccessColumnSource("Question5b")]
        public virtual Int32? Question5b { get; set; }
        [AccessColumnSource("Question6a")]
        public virtual Int32? Question6a { get; set; }
        [AccessColumnSource("Question6b")]
        public virtual Int32? Question6b { get; set; }
        /// <summary>
        /// Uses the same nullable integer type and the same default of 2 as the question answers.
        /// </summary>
        [AccessColumnSource("Declaration1Ans")]
        public virtual Int32? Declaration1Ans { get; set; }
        [AccessColumnSource("Declaration1")]
        public virtual String Declaration1 { get; set; }
        [AccessColumnSource("Declaration2")]
        public virtual String Declaration2 { get; set; }
        [AccessColumnSource("Declaration3")]
        public virtual String Declaration3 { get; set; }
        [AccessColumnSource("Declaration4")]
        public virtual String Declaration4 { get; set; }
        [AccessColumnSource("Question1Text")]
        public virtual String Question1Text { get; set; }
        [AccessColumnSource("Question2Text")]
        public virtual String Question2Text { get; set; }
        [AccessColumnSource("Question3Text")]
        public virtual String Question3Text { get; set; }
        [AccessColumnSource("Question4aText")]
        public virtual String Question4aText { get; set; }
        [AccessColumnSource("Question4bText")]
        public virtual String Question4bText { get; set; }
        [AccessColumnSource("Question5aText")]
        public virtual String Question5aText { get; set; }
        [AccessColumnSource("Question5bText")]
        public virtual String Question5bText { get; set; }
        [AccessColumnSource("Question6aText")]
        public virtual String Question6aText { get; set; }
        [AccessColumnSource("Question6bText")]
        public virtual String Question6bText { get; set; }
        /// <summary>
        /// These four amounts are nullable doubles, so null and 0 are separate values for Clone and
        /// GetHashCode.
        /// </summary>
        [AccessColumnSource("NICHoliday")]
        public virtual double? NICHoliday { get; set; }
        [AccessColumnSource("SubcontractorsTax")]
        public virtual double? SubcontractorsTax { get; set; }
        [AccessColumnSource("CISDeductions")]
        public virtual double? CISDeductions { get; set; }
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime? EndOfTaxYear { get; set; }
        [AccessColumnSource("TaxFreeIncentives")]
        public virtual double? TaxFreeIncentives { get; set; }
        /// <summary>
        /// YearEnd is an Int16, unlike the Int32 answers. It is hashed last, after
        /// TaxFreeIncentives.
        /// </summary>
        [AccessColumnSource("YearEnd")]
        public virtual Int16? YearEnd { get; set; }

        #endregion

        #region ICloneable

        /// <summary>
        /// Copies all twenty-nine mapped columns, including the question texts, but not the
        /// identifier. Keep this list matched to the properties and GetHashCode.
        /// </summary>
        public virtual Object Clone()
        {
            // The object initializer runs after the constructor, so the source's values overwrite
            // the 2 and 0 defaults, nulls included. For example, a source with Question1 null
            // produces a clone with Question1 null, not 2.
            return new ViewP35ResponseEntity()
            {
                #region clone
                Question1 = Question1,
                Question2 = Question2,
                Question3 = Question3,
                Question4a = Question4a,
                Question4b = Question4b,
                Question5a = Question5a,
                Question5b = Question5b,
                Question6a = Question6a,
                Question6b = Question6b,
                Declaration1Ans = Declaration1Ans,
                Declaration1 = Declaration1,
                Declaration2 = Declaration2,
                Declaration3 = Declaration3,
                Declaration4 = Declaration4,
                Question1Text = Question1Text,
                Question2Text = Question2Text,
                Question3Text = Question3Text,
                Question4aText = Question4aText,
                Question4bText = Question4bText,
                Question5aText = Question5aText,
                Question5bText = Question5bText,
                Question6aText = Question6aText,
                Question6bText = Question6bText,
                NICHoliday = NICHoliday,
                SubcontractorsTax = SubcontractorsTax,
                CISDeductions = CISDeductions,
                EndOfTaxYear = EndOfTaxYear,
                TaxFreeIncentives = TaxFreeIncentives,
                YearEnd = YearEnd
                #endregion
            };
        }

        #endregion

        #region ValueType

        /// <summary>
        /// Folds answers, declarations, texts and amounts in declaration order from the seed 37. A
        /// change in any question text changes the hash even if every answer is the same.
        /// </summary>
        public override Int32 GetHashCode()
        {
            // Entity.Hash takes the running value by ref and folds the next column into it, so
            // each line depends on every line before it.
            Int32 hash = 37;

            #region gethashcode
            // The answers are folded first, in the same order as the property list and Clone.
            Entity.Hash(ref hash, Question1);
            Entity.Hash(ref hash, Question2);
            Entity.Hash(ref hash, Question3);
            Entity.Hash(ref hash, Question4a);
            Entity.Hash(ref hash, Question4b);
            Entity.Hash(ref hash, Question5a);
            Entity.Hash(ref hash, Question5b);
            Entity.Hash(ref hash, Question6a);
            Entity.Hash(ref hash, Question6b);
            // Declaration1Ans is hashed after the answers and before the declaration strings,
            // which matches the property order.
            Entity.Hash(ref hash, Declaration1Ans);
            Entity.Hash(ref hash, Declaration1);
            Entity.Hash(ref hash, Declaration2);
            Entity.Hash(ref hash, Declaration3);
            Entity.Hash(ref hash, Declaration4);
            // The question texts come after the declarations, so texts affect the result as much
            // as the answers do.
            Entity.Hash(ref hash, Question1Text);
            Entity.Hash(ref hash, Question2Text);
            Entity.Hash(ref hash, Question3Text);
            Entity.Hash(ref hash, Question4aText);
            Entity.Hash(ref hash, Question4bText);
            Entity.Hash(ref hash, Question5aText);
            Entity.Hash(ref hash, Question5bText);
            Entity.Hash(ref hash, Question6aText);
            Entity.Hash(ref hash, Question6bText);
            Entity.Hash(ref hash, NICHoliday);
            Entity.Hash(ref hash, SubcontractorsTax);
            Entity.Hash(ref hash, CISDeductions);
            // To add a column, put it at the same position in the properties, Clone and this list,
            // so all three stay aligned.
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, TaxFreeIncentives);
            Entity.Hash(ref hash, YearEnd);
            #endregion

            // The result depends only on column values. Two entities with different UIDs but equal
            // columns therefore land in the same bucket of any hash-based collection.
            return hash;
        }

        #endregion

    }

}
