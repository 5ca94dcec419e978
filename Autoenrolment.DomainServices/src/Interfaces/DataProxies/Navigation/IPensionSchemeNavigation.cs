/*
 * Declares scheme-level navigations returning collections of EmployeeAE, PensionHistory within a
 * period, AutoEnrolmentSettingsOverride and EmployeePension, and extends INavigation.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation
{
	public interface IPensionSchemeNavigation : INavigation
	{
        #region Navigation
		ICollection<EmployeeAE> EmployeeAutoEnrolments();
		ICollection<PensionHistory> PensionHistories(DateTime periodStart, DateTime periodEnd);
        /// <summary>
        /// This overload adds an integer employee reference before the period, and the period's
        /// start again comes before its end.
        /// </summary>
        ICollection<PensionHistory> PensionHistories(int employeeRef, DateTime periodStart, DateTime periodEnd);
		ICollection<AutoEnrolmentSettingsOverride> AeOverrides();
		ICollection<EmployeePension> EmployeePensions(PensionSchemeIdentifier schemeUid);
		#endregion
	}
}
