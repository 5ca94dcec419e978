/*
 * Legislation projection holding the chosen pay factor and default WTE hours, plus a fixed list of
 * two candidate pay factors built by the constructor.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
    public class Legislation : BaseProjectedDomainEntity<LegislationIdentifier>
    {
        public Legislation(IState state)
            : base(state)
        {
            // Each instance, clones included, rebuilds this list, so it is not shared; the private
            // setter keeps the reference fixed though items can still be changed.
            this.PayFactors = new List<double>
            {
                52.0,
                52.1429
            };
        }

        #region IProjectedDomainEntity Members

        public override Type EntityType
        {
            get { return typeof(LegislationEntity); }
        }

        #endregion

        public List<double> PayFactors { get; private set; }
        public double PayFactor { get; set; }
        public double DefaultWTEHours { get; set; }

        #region IEquatable<IProjectedDomainEntity> Members

        public override object Clone()
        {
            return new Legislation(State) { PayFactor = PayFactor, DefaultWTEHours = DefaultWTEHours };
        }

        /// <summary>
        /// Only PayFactor and DefaultWTEHours are hashed; the PayFactors list is left out.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = 37; // prime
                Entity.Hash(ref result, PayFactor);
                Entity.Hash(ref result, DefaultWTEHours);
                return result;
            }
        }
		
		#endregion
    }
}
