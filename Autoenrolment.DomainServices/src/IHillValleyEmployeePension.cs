/*
 * A reduced pension view: leaving and active-membership dates, plus whether the scheme qualifies.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public interface IHillValleyEmployeePension
	{
		DateTime? LeftScheme { get; set; }

		DateTime? ActiveMembershipAchieved { get; set; }

		bool IsQualifyingScheme();
	}
}
