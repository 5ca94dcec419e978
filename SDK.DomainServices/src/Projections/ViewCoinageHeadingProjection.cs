/*
 * Carries twelve numbered heading strings as a projection over an IState. Clone copies the
 * headings one by one, and GetHashCode folds them into a running hash in numeric order. The
 * numbered properties share no storage, so a heading takes part in copies and hashing only when it
 * is named in both methods.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Interfaces;

    public class ViewCoinageHeadingProjection : BaseProjectedDomainEntity<ViewCoinageHeadingIdentifier>
    {
        public ViewCoinageHeadingProjection(IState state) : base(state) { }

        public override Type EntityType => typeof(ViewCoinageHeadingEntity);

        public override object Clone()
        {
            // Strings are immutable, so assigning each heading gives the copy values that later
            // edits to the original cannot reach. A null heading stays null in the copy.
            return new ViewCoinageHeadingProjection(State)
            {
                CashHeading1 = CashHeading1,
                CashHeading2 = CashHeading2,
                CashHeading3 = CashHeading3,
                CashHeading4 = CashHeading4,
                CashHeading5 = CashHeading5,
                CashHeading6 = CashHeading6,
                CashHeading7 = CashHeading7,
                CashHeading8 = CashHeading8,
                CashHeading9 = CashHeading9,
                CashHeading10 = CashHeading10,
                CashHeading11 = CashHeading11,
                CashHeading12 = CashHeading12,

			};
        }

        public override int GetHashCode()
        {
            // Starts from 37 and passes the running value to Hash by reference for headings 1 to
            // 12 in turn, so each call sees what the earlier calls left. A heading left out of
            // this sequence would not influence the result.
            var hash = 37;

            Hash( ref hash, CashHeading1 );
            Hash( ref hash, CashHeading2 );
            Hash( ref hash, CashHeading3 );
            Hash( ref hash, CashHeading4 );
            Hash( ref hash, CashHeading5 );
            Hash( ref hash, CashHeading6 );
            Hash( ref hash, CashHeading7 );
            Hash( ref hash, CashHeading8 );
            Hash( ref hash, CashHeading9 );
            Hash( ref hash, CashHeading10 );
            Hash( ref hash, CashHeading11 );
            Hash( ref hash, CashHeading12 );

            return hash;
        }

        public virtual string CashHeading1 { get; set; }

        public virtual string CashHeading2 { get; set; }

        public virtual string CashHeading3 { get; set; }

        public virtual string CashHeading4 { get; set; }

        public virtual string CashHeading5 { get; set; }

        public virtual string CashHeading6 { get; set; }

        public virtual string CashHeading7 { get; set; }

        public virtual string CashHeading8 { get; set; }

        public virtual string CashHeading9 { get; set; }

        public virtual string CashHeading10 { get; set; }

        public virtual string CashHeading11 { get; set; }

        public virtual string CashHeading12 { get; set; }

    }
}
