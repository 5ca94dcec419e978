/*
 * Projects a payments setting entity down to its DateLastRefreshed value. Both Clone and
 * GetHashCode use only that date, so two instances with the same date, or both with none, hash
 * alike.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Projections
{
	/// <summary>
	/// View model of a company's settings
	/// </summary>
	[Serializable]
	public class SettingsDateLastRefreshed : BaseProjectedDomainEntity<PaymentsSettingIdentifier>
	{
		public SettingsDateLastRefreshed(IState state)
			: base(state)
		{ }

		public override Type EntityType
		{
			get
			{
				return typeof(PaymentsSettingEntity);
			}
		}

		public DateTime? DateLastRefreshed { get; set; }

		public override object Clone()
		{
			return new SettingsDateLastRefreshed(State)
			{
				DateLastRefreshed = DateLastRefreshed
			};
		}

		public override int GetHashCode()
		{
			int hash = 37;
			Hash(ref hash, DateLastRefreshed);
			return hash;
		}
	}
}
