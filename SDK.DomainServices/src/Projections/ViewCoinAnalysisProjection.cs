/*
 * Represents one coin-analysis row as a projection over an IState, and can copy itself and hash
 * its four values.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Interfaces;

    public class ViewCoinAnalysisProjection : BaseProjectedDomainEntity<ViewCoinAnalysisIdentifier>
    {
        public ViewCoinAnalysisProjection(IState state) : base(state) { }

        public override Type EntityType => typeof(ViewCoinAnalysisEntity);

        public override object Clone()
        {
            // The copy is built on the same State and each property is assigned across, so a fresh
            // source with CoinReference 0, CoinValue 0, ShowCoinFlag null and MinReq null yields a
            // copy with those same four values.
            return new ViewCoinAnalysisProjection(State)
            {
                CoinReference = CoinReference,
                CoinValue = CoinValue,
                ShowCoinFlag = ShowCoinFlag,
                MinReq = MinReq,

			};
        }

        public override int GetHashCode()
        {
            var hash = 37;

            Hash( ref hash, CoinReference );
            Hash( ref hash, CoinValue );
            Hash( ref hash, ShowCoinFlag );
            Hash( ref hash, MinReq );

            return hash;
        }
        public virtual short CoinReference { get; set; }

        public virtual double CoinValue { get; set; }

        public virtual int? ShowCoinFlag { get; set; }

        public virtual short? MinReq { get; set; }
    }
}
