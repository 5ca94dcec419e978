/*
 * Checks and applies contribution phasing for a company's pension schemes. PreviewPhaseChange
 * takes the same inputs as ApplyPhaseChange and also returns the affected employees through an out
 * collection. The remaining methods test or update schemes and employees against a Legislation or
 * a tax year end.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public interface IPhasingService : IDomainService, IDisposable
	{
		bool ApplyPhaseChange(Company company, int schemeReference, double employeeContribution, double employerContribution);

		bool PreviewPhaseChange(Company company, int schemeReference, double employeeContribution, double employerContribution, out ICollection<PhasedEmployee> employees);

		bool IsPrePhasingState(Company company, DateTime programTaxYearEnd);

		bool AnyNonCompliantPensions(Company company, Legislation legislation);

		bool UpdatePensionSchemeForLegislation(PensionScheme scheme, Legislation legislation);

		bool HasEmployeesNeedingUpdate(Company company, PensionScheme scheme, Legislation legislation);
	}
}
