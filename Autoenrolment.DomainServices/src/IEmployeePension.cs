/*
 * Describes one employee's membership of a pension scheme. It holds leaving and joining dates,
 * contribution amounts with Advanced and Deferred variants, local override flags and amounts, and
 * provider notification flags. Two methods report whether the scheme is qualifying and whether
 * active membership came through contractual enrolment.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public interface IEmployeePension
	{
		DateTime? LeftScheme { get; set; }

		double? EmployeeAmount { get; set; }

		double? EmployerAmount { get; set; }

		double? SalarySacrificeAmount { get; set; }

		double? EmployeeAmountAdvanced { get; set; }

		double? EmployerAmountAdvanced { get; set; }

		double? SalarySacrificeAmountAdvanced { get; set; }

		bool PrimaryScheme { get; set; }

		String EmployeeSchemeReference { get; set; }

		bool OverrideCompanyScheme { get; set; }

		/// <summary>
		/// Each Flag property pairs by name with the nullable Amount that follows it, for the
		/// employer and the employee in turn.
		/// </summary>
		PensionContributionType LocalEmployerPercentageFixFlag { get; set; }

		Double? LocalEmployerPercentageFixAmount { get; set; }

		PensionContributionType LocalEmployeePercentageFixFlag { get; set; }

		Double? LocalEmployeePercentageFixAmount { get; set; }

		Double? EmployeeOverrideAmount { get; set; }

		Double? EmployerOverrideAmount { get; set; }

		DateTime? DeferredLeftScheme { get; set; }

		DateTime? ActiveMembershipAchieved { get; set; }

		PensionOverrideType Override { get; set; }

		double? AVCAmount { get; set; }

		double? AVCAmountAdvanced { get; set; }

		double? DeferredEmployeeAmount { get; set; }

		double? DeferredEmployerAmount { get; set; }

		bool DeductDeferredAmounts { get; set; }

		bool ActiveMembershipOfQPSAchievedThroughContractualEnrolment();
		/// <summary>
		/// DateJoinedQualifyingPensionScheme is get-only, unlike most members here.
		/// </summary>
		DateTime? DateJoinedQualifyingPensionScheme { get; }

		bool ProviderNotifiedJoined { get; set; }

		bool ProviderNotifiedLeft { get; set; }

		bool IsQualifyingScheme();
	}
}
