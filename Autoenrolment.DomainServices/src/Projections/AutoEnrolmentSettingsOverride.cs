/*
 * Projects an auto-enrolment settings override that holds one nullable scheme reference, handing
 * the shared state to the base class. Clone and GetHashCode both cover only SchemeReference, so
 * any new field belongs in both.
 */
using System;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
	public class AutoEnrolmentSettingsOverride : BaseProjectedDomainEntity<AutoEnrolmentSettingsOverrideIdentifier>
	{
		public AutoEnrolmentSettingsOverride(IState state) : base(state) { }

		public override Type EntityType => typeof(AutoEnrolmentSettingsOverrideEntity);

		/// <summary>
		/// The as cast yields null, not an exception, when the base navigation is of another type.
		/// </summary>
		public IAESettingsOverrideNavigation Navigation => base.Navigation as IAESettingsOverrideNavigation;

		public int? SchemeReference { get; set; }

		public override Object Clone()
		{
			return new AutoEnrolmentSettingsOverride(State)
			{
				SchemeReference = SchemeReference,
			};
		}
		
		public override Int32 GetHashCode()
		{
			Int32 hash = 37;
			Entity.Hash(ref hash, SchemeReference);
			return hash;
		}
	}
}
