/*
 * Settings projection for one company's GARRADEX pension configuration, with a typed navigation
 * that reaches its pension tiers. Clone and GetHashCode use the same four values, so adding a
 * value-bearing property means updating both.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
{
	/// <summary>
	/// Company GARRADEX pension settings: enabled flag, SCON and ECON references and employer type.
	/// </summary>
	public class Settings : BaseProjectedDomainEntity<GARRADEXPensionsCompanySettingIdentifier>
	{
        public Settings(IState state)
            : base(state)
        { }

		#region IProjectedDomainEntity Members

        public override Type EntityType
		{
            get { return typeof(GARRADEXPensionsCompanySettingEntity); }
		}

		#endregion

        /// <summary>
        /// Yields null unless the base navigation implements ISettingsNavigation, so callers
        /// reaching tiers through it must allow for that.
        /// </summary>
        public ISettingsNavigation Navigation { get { return base.Navigation as ISettingsNavigation; } }

        public bool Enabled { get; set; }
        public string SconRef { get; set; }
        public string EconRef { get; set; }
        public SDK.DomainServices.Interfaces.GARRADEXEmployerType EmployerType { get; set; }

        #region IEquatable<IProjectedDomainEntity> Members

        public override object Clone()
        {
            // EmployerType is copied from this instance too, despite the missing this. qualifier.
            return new Settings(State) { Enabled = this.Enabled, SconRef = this.SconRef, EconRef = this.EconRef, EmployerType = EmployerType };
        }

        public override int GetHashCode()
        {
            unchecked
			{
                int result = 37; // prime
                Entity.Hash(ref result, Enabled);
                Entity.Hash(ref result, SconRef);
                Entity.Hash(ref result, EconRef);
                Entity.Hash(ref result, EmployerType);
                return result;
			}
		}
		
		#endregion
	}
}
