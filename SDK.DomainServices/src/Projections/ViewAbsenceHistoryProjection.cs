/*
 * Holds one absence history record as a projection of ViewAbsenceHistoryEntity: start and end
 * dates, a half-day type, a category and type, day and hour counts, a narrative and a diary
 * character. Clone copies all eleven properties onto a new instance built with the same State.
 * GetHashCode folds the same eleven, in the same order, into a hash seeded with 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAbsenceHistoryProjection : BaseProjectedDomainEntity<ViewAbsenceHistoryIdentifier>
    {
        public ViewAbsenceHistoryProjection(IState state) : base(state) { }

        public override Type EntityType
        {
            get { return typeof(ViewAbsenceHistoryEntity); }
        }

        public override object Clone()
        {
            return new ViewAbsenceHistoryProjection(State)
            {
				AbsStartDate = AbsStartDate,
				HalfDayType = HalfDayType,
				AbsEndDate = AbsEndDate,
				AbsCategory = AbsCategory,
				AbsenceType = AbsenceType,
				NoOfDays = NoOfDays,
				Narrative = Narrative,
				DateSetPermanent = DateSetPermanent,
				DiaryChar = DiaryChar,
				Hourly = Hourly,
				NumberOfHours = NumberOfHours
            };
        }

        public override int GetHashCode()
        {
            var h = 37;
            Hash(ref h, AbsStartDate);
            Hash(ref h, HalfDayType);
            Hash(ref h, AbsEndDate);
            Hash(ref h, AbsCategory);
            Hash(ref h, AbsenceType);
            Hash(ref h, NoOfDays);
            Hash(ref h, Narrative);
            Hash(ref h, DateSetPermanent);
            Hash(ref h, DiaryChar);
            Hash(ref h, Hourly);
            Hash(ref h, NumberOfHours);
            return h;
        }

		/// <summary>
		/// AbsStartDate, HalfDayType and AbsEndDate are not nullable, so a new projection holds
		/// DateTime.MinValue and 0 until they are set. All the other values start as null.
		/// </summary>
		public virtual DateTime AbsStartDate { get; set; }
		public virtual short HalfDayType { get; set; }
		public virtual DateTime AbsEndDate { get; set; }
		public virtual Int16? AbsCategory { get; set; }
		public virtual string AbsenceType { get; set; }
		public virtual double? NoOfDays { get; set; }
		public virtual string Narrative { get; set; }
		public virtual DateTime? DateSetPermanent { get; set; }
		public virtual string DiaryChar { get; set; }
		public virtual int? Hourly { get; set; }
		public virtual double? NumberOfHours { get; set; }
    }
}
