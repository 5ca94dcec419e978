/*
 * A record with no data properties: Clone copies only State through the constructor, and
 * GetHashCode always returns its seed.
 */
namespace SDK.DomainServices.Projections
{
    using SDK.DomainServices.Interfaces;
    using System;
    
    public class ViewP32From2017Projection : BaseProjectedDomainEntity<ViewP32From2017Identifier>
    {
        public ViewP32From2017Projection(IState state) : base(state)
        {
        }
        
        public override Type EntityType
        {
            get { return typeof(ViewP32From2017Entity); }
        }

        public override Object Clone()
        {
            return new ViewP32From2017Projection(this.State)
            {
            };
        }

        public override Int32 GetHashCode()
        {
             // Nothing is hashed, so every instance returns 37 whatever its State.
             var hash = 37;
            return hash;
        }
    }
}
