/*
 * Adds a pension to an employee, either by scheme identifier or by a loaded scheme, and fills
 * defaults into an EmployeePension.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;

namespace Autoenrolment.DomainServices
{
	public interface IEmployeePensionService : IDomainService, IDisposable
	{
		void AddPension(IEmployee employee, PensionSchemeIdentifier pensionSchemeUid, Company company, bool isAutoenrolment, DateTime? joinedScheme = null);

		void AddPension(IEmployee employee, PensionScheme pensionScheme, Company company, bool isAutoenrolment, DateTime? joinedScheme = null);

		/// <summary>
		/// The ref parameter lets the implementation replace the caller's reference itself, not
		/// just change its fields.
		/// </summary>
		void SetPensionDefaults(ref EmployeePension employeePension);
	}
}
