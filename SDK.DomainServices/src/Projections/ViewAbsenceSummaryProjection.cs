/*
 * Holds one absence summary as a projection of ViewAbsenceSummaryEntity: twenty-three nullable
 * double totals named by absence category, including nine custom slots and two shared parental
 * values. Clone builds a new instance with the same State and copies every total. GetHashCode
 * folds the same totals, in declaration order, into a hash seeded with 37. Any total added to the
 * class needs a line in both methods.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAbsenceSummaryProjection : BaseProjectedDomainEntity<ViewAbsenceSummaryIdentifier>
    {
        public ViewAbsenceSummaryProjection(IState state) : base(state) { }

        public override Type EntityType
        {
            get { return typeof(ViewAbsenceSummaryEntity); }
        }

        public override object Clone()
        {
            // Totals are assigned directly, so a null in this instance stays null in the copy
            // rather than becoming zero.
            return new ViewAbsenceSummaryProjection(State)
            {
				Authorised = Authorised,
				Unauthorised = Unauthorised,
				Medical = Medical,
				Educational = Educational,
				Compassionate = Compassionate,
				Maternity = Maternity,
				Paternity = Paternity,
				Adoption = Adoption,
				Jury = Jury,
				Employment = Employment,
				Punctuality = Punctuality,
				OtherTotal = OtherTotal,
				Custom1 = Custom1,
				Custom2 = Custom2,
				Custom3 = Custom3,
				Custom4 = Custom4,
				Custom5 = Custom5,
				Custom6 = Custom6,
				Custom7 = Custom7,
				Custom8 = Custom8,
				Custom9 = Custom9,
				SharedParentalP = SharedParentalP,
				SharedParentalT = SharedParentalT
            };
        }

        public override int GetHashCode()
        {
            // Every value handed to Hash here is a double?, and a missing total is passed as null
            // rather than as 0.
            var h = 37;
            Hash(ref h, Authorised);
            Hash(ref h, Unauthorised);
            Hash(ref h, Medical);
            Hash(ref h, Educational);
            Hash(ref h, Compassionate);
            Hash(ref h, Maternity);
            Hash(ref h, Paternity);
            Hash(ref h, Adoption);
            Hash(ref h, Jury);
            Hash(ref h, Employment);
            Hash(ref h, Punctuality);
            Hash(ref h, OtherTotal);
            Hash(ref h, Custom1);
            Hash(ref h, Custom2);
            Hash(ref h, Custom3);
            Hash(ref h, Custom4);
            Hash(ref h, Custom5);
            Hash(ref h, Custom6);
            Hash(ref h, Custom7);
            Hash(ref h, Custom8);
            Hash(ref h, Custom9);
            Hash(ref h, SharedParentalP);
            Hash(ref h, SharedParentalT);
            return h;
        }

		/// <summary>
		/// Nullable, so a summary can tell a missing total apart from a total of zero.
		/// </summary>
		public virtual double? Authorised { get; set; }
		public virtual double? Unauthorised { get; set; }
		public virtual double? Medical { get; set; }
		public virtual double? Educational { get; set; }
		public virtual double? Compassionate { get; set; }
		public virtual double? Maternity { get; set; }
		public virtual double? Paternity { get; set; }
		public virtual double? Adoption { get; set; }
		public virtual double? Jury { get; set; }
		public virtual double? Employment { get; set; }
		public virtual double? Punctuality { get; set; }
		public virtual double? OtherTotal { get; set; }
		/// <summary>
		/// Custom1 to Custom9 carry no fixed meaning in this class; they are cloned and hashed
		/// exactly like the named totals.
		/// </summary>
		public virtual double? Custom1 { get; set; }
		public virtual double? Custom2 { get; set; }
		public virtual double? Custom3 { get; set; }
		public virtual double? Custom4 { get; set; }
		public virtual double? Custom5 { get; set; }
		public virtual double? Custom6 { get; set; }
		public virtual double? Custom7 { get; set; }
		public virtual double? Custom8 { get; set; }
		public virtual double? Custom9 { get; set; }
		public virtual double? SharedParentalP { get; set; }
		public virtual double? SharedParentalT { get; set; }
    }
}
