/*
 * Holds one row of the absence diary view as a projection: a nullable month index, a month label
 * and 31 string slots, Day1 to Day31. The constructor hands its IState to the base projection
 * type, and EntityType ties the projection to ViewAbsenceDiaryEntity. Clone and GetHashCode both
 * walk the same 33 properties in declaration order. A property added to the class must also be
 * added to both methods, or clones will lose its value and the hash will ignore it.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAbsenceDiaryProjection : BaseProjectedDomainEntity<ViewAbsenceDiaryIdentifier>
    {
        /// <summary>
        /// The state goes to the base type; Clone later reads it back through State and gives that
        /// same object to the copy rather than creating new state.
        /// </summary>
        public ViewAbsenceDiaryProjection(IState state) : base(state) { }

        public override Type EntityType
        {
            // Reports ViewAbsenceDiaryEntity, not the projection's own type, as the entity this
            // projection is built from.
            get { return typeof(ViewAbsenceDiaryEntity); }
        }

        /// <summary>
        /// Returns a member-wise copy typed as object, so callers must cast it back; the copy is
        /// built with this instance's State, and each of the 33 properties is assigned directly
        /// from this instance.
        /// </summary>
        public override object Clone()
        {
            return new ViewAbsenceDiaryProjection(State)
            {
				MonthIndex = MonthIndex,
				Month = Month,
				Day1 = Day1,
				Day2 = Day2,
				Day3 = Day3,
				Day4 = Day4,
				Day5 = Day5,
				Day6 = Day6,
				Day7 = Day7,
				Day8 = Day8,
				Day9 = Day9,
				Day10 = Day10,
				Day11 = Day11,
				Day12 = Day12,
				Day13 = Day13,
				Day14 = Day14,
				Day15 = Day15,
				Day16 = Day16,
				Day17 = Day17,
				Day18 = Day18,
				Day19 = Day19,
				Day20 = Day20,
				Day21 = Day21,
				Day22 = Day22,
				Day23 = Day23,
				Day24 = Day24,
				Day25 = Day25,
				Day26 = Day26,
				Day27 = Day27,
				Day28 = Day28,
				Day29 = Day29,
				Day30 = Day30,
				Day31 = Day31
            };
        }

        public override int GetHashCode()
        {
            // Seeds the running hash with 37; each Hash call folds one property into h through the
            // ref argument, and the value left after Day31 is the result.
            var h = 37;
            // The properties are folded in the order they are declared and cloned, which keeps the
            // three lists easy to compare when one of them changes.
            Hash(ref h, MonthIndex);
            Hash(ref h, Month);
            Hash(ref h, Day1);
            Hash(ref h, Day2);
            Hash(ref h, Day3);
            Hash(ref h, Day4);
            Hash(ref h, Day5);
            Hash(ref h, Day6);
            Hash(ref h, Day7);
            Hash(ref h, Day8);
            Hash(ref h, Day9);
            Hash(ref h, Day10);
            Hash(ref h, Day11);
            Hash(ref h, Day12);
            Hash(ref h, Day13);
            Hash(ref h, Day14);
            Hash(ref h, Day15);
            Hash(ref h, Day16);
            Hash(ref h, Day17);
            Hash(ref h, Day18);
            Hash(ref h, Day19);
            Hash(ref h, Day20);
            Hash(ref h, Day21);
            Hash(ref h, Day22);
            Hash(ref h, Day23);
            Hash(ref h, Day24);
            Hash(ref h, Day25);
            Hash(ref h, Day26);
            Hash(ref h, Day27);
            Hash(ref h, Day28);
            Hash(ref h, Day29);
            Hash(ref h, Day30);
            Hash(ref h, Day31);
            return h;
        }

		/// <summary>
		/// Nullable, so a row may carry no month index at all; Clone copies the null as it is and
		/// GetHashCode passes it to Hash unchanged.
		/// </summary>
		public virtual Int16? MonthIndex { get; set; }
		public virtual string Month { get; set; }
		/// <summary>
		/// There are always 31 day slots whatever the length of the month, and every one of them is
		/// cloned and hashed.
		/// </summary>
		public virtual string Day1 { get; set; }
		public virtual string Day2 { get; set; }
		public virtual string Day3 { get; set; }
		public virtual string Day4 { get; set; }
		public virtual string Day5 { get; set; }
		public virtual string Day6 { get; set; }
		public virtual string Day7 { get; set; }
		public virtual string Day8 { get; set; }
		public virtual string Day9 { get; set; }
		public virtual string Day10 { get; set; }
		public virtual string Day11 { get; set; }
		public virtual string Day12 { get; set; }
		public virtual string Day13 { get; set; }
		public virtual string Day14 { get; set; }
		public virtual string Day15 { get; set; }
		public virtual string Day16 { get; set; }
		public virtual string Day17 { get; set; }
		public virtual string Day18 { get; set; }
		public virtual string Day19 { get; set; }
		public virtual string Day20 { get; set; }
		public virtual string Day21 { get; set; }
		public virtual string Day22 { get; set; }
		public virtual string Day23 { get; set; }
		public virtual string Day24 { get; set; }
		public virtual string Day25 { get; set; }
		public virtual string Day26 { get; set; }
		public virtual string Day27 { get; set; }
		public virtual string Day28 { get; set; }
		public virtual string Day29 { get; set; }
		public virtual string Day30 { get; set; }
		public virtual string Day31 { get; set; }
    }
}
