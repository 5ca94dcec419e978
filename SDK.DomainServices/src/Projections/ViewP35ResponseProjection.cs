/*
 * Holds a projected view of ViewP35ResponseEntity, keyed by ViewP35ResponseIdentifier: integer
 * answers to questions 1 to 6b with matching question texts, four declaration strings plus one
 * declaration answer, and a few nullable amounts and year markers. Clone and GetHashCode each
 * cover all twenty-nine properties in the same order, so a fresh clone feeds identical values into
 * the hash. New properties need a line in both methods, otherwise copies drop them and hashes
 * ignore them.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	
	public class ViewP35ResponseProjection 
		: BaseProjectedDomainEntity<ViewP35ResponseIdentifier>
	{
		/// <summary>
		/// The constructor only forwards state to the base class, and every value-type property
		/// here is nullable, so every property starts as null.
		/// </summary>
		public ViewP35ResponseProjection(IState state)
			: base(state)
		{ }

		public override Type EntityType
		{
			get { return typeof(ViewP35ResponseEntity); }
		}

        /// <summary>
        /// Answers are held as nullable ints, separate from their texts further down, and null
        /// means no value; nothing here checks an answer against its text.
        /// </summary>
        public virtual System.Nullable<int> Question1 { get; set; }
        public virtual System.Nullable<int> Question2 { get; set; }
        public virtual System.Nullable<int> Question3 { get; set; }
        public virtual System.Nullable<int> Question4a { get; set; }
        public virtual System.Nullable<int> Question4b { get; set; }
        public virtual System.Nullable<int> Question5a { get; set; }
        public virtual System.Nullable<int> Question5b { get; set; }
        public virtual System.Nullable<int> Question6a { get; set; }
        public virtual System.Nullable<int> Question6b { get; set; }
        /// <summary>
        /// Declaration1Ans is the only numeric declaration field, while Declaration1 to
        /// Declaration4 are strings that may be null.
        /// </summary>
        public virtual System.Nullable<int> Declaration1Ans { get; set; }
        public virtual string Declaration1 { get; set; }
        public virtual string Declaration2 { get; set; }
        public virtual string Declaration3 { get; set; }
        public virtual string Declaration4 { get; set; }
        /// <summary>
        /// Each question text pairs by name with an answer property above, but Clone and
        /// GetHashCode treat the two as independent values.
        /// </summary>
        public virtual string Question1Text { get; set; }
        public virtual string Question2Text { get; set; }
        public virtual string Question3Text { get; set; }
        public virtual string Question4aText { get; set; }
        public virtual string Question4bText { get; set; }
        public virtual string Question5aText { get; set; }
        public virtual string Question5bText { get; set; }
        public virtual string Question6aText { get; set; }
        public virtual string Question6bText { get; set; }
        public virtual System.Nullable<double> NICHoliday { get; set; }
        public virtual System.Nullable<double> SubcontractorsTax { get; set; }
        public virtual System.Nullable<double> CISDeductions { get; set; }
        /// <summary>
        /// EndOfTaxYear is a full nullable date while YearEnd is a nullable short, and nothing here
        /// keeps the two consistent.
        /// </summary>
        public virtual System.Nullable<DateTime> EndOfTaxYear { get; set; }
        public virtual System.Nullable<double> TaxFreeIncentives { get; set; }
        public virtual System.Nullable<short> YearEnd { get; set; }

		public override object Clone()
		{
			// Shallow copy built from this instance's State: nullable values are copied, and the
			// strings share references, which is harmless because strings are immutable.
			return new ViewP35ResponseProjection(this.State)
			{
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
                YearEnd = YearEnd,
			};
		}

		public override int GetHashCode()
		{
			// Seeded with 37 and updated in place by Entity.Hash once per property, listed in the
			// same order as Clone so a missing entry shows up when the two lists are compared;
			// State and base-class data are not included.
			var hash = 37;
                Entity.Hash(ref hash, Question1);
                Entity.Hash(ref hash, Question2);
                Entity.Hash(ref hash, Question3);
                Entity.Hash(ref hash, Question4a);
                Entity.Hash(ref hash, Question4b);
                Entity.Hash(ref hash, Question5a);
                Entity.Hash(ref hash, Question5b);
                Entity.Hash(ref hash, Question6a);
                Entity.Hash(ref hash, Question6b);
                Entity.Hash(ref hash, Declaration1Ans);
                Entity.Hash(ref hash, Declaration1);
                Entity.Hash(ref hash, Declaration2);
                Entity.Hash(ref hash, Declaration3);
                Entity.Hash(ref hash, Declaration4);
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
                Entity.Hash(ref hash, EndOfTaxYear);
                Entity.Hash(ref hash, TaxFreeIncentives);
                Entity.Hash(ref hash, YearEnd);
			return hash;
		}
	}
}
