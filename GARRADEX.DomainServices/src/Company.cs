/*
 * Company projection of a company entity, exposing the current process date and ECON plus a typed
 * navigation for reaching related data. Clone and GetHashCode both use exactly these two values,
 * so a new value-bearing property has to be added to both.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
    public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
	{
        public Company(IState state)
            : base(state)
        { }

		#region IProjectedDomainEntity Members

        public override Type EntityType
		{
            get { return typeof(CompanyEntity); }
		}

		#endregion

        /// <summary>
        /// Yields null when the base navigation isn't an ICompanyNavigation, since the as-cast does
        /// not throw.
        /// </summary>
        public ICompanyNavigation Navigation { get { return base.Navigation as ICompanyNavigation; } }

        public DateTime CurrentProcessDate { get; set; }
        public string ECON { get; set; }

        #region IEquatable<IProjectedDomainEntity> Members

        public override object Clone()
        {
            return new Company(State) { CurrentProcessDate = this.CurrentProcessDate, ECON = this.ECON };
        }

        public override int GetHashCode()
        {
            unchecked
			{
                int result = 37; // prime
                Entity.Hash(ref result, CurrentProcessDate);
                Entity.Hash(ref result, ECON);
                return result;
			}
		}

		#endregion
	}
}
