/*
 * Gives a pension scheme access to its active employee pensions by keeping the scheme's identifier
 * and passing it, with a process date, to a data proxy.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
	public class PensionSchemeNavigation : IPensionSchemeNavigation
	{
		private PensionSchemeIdentifier UID { get; set; }

		private IPensionSchemeNavigationDataProxy DataProxy { get; set; }

		public PensionSchemeNavigation(IPensionSchemeNavigationDataProxy navDataProxy, IProjectedDomainEntity entity)
        {
			DataProxy = navDataProxy;

			// A non-PensionScheme entity makes this null, and reading TypedUID below then throws.
			var pensionScheme = entity as PensionScheme;

			this.UID = pensionScheme.TypedUID;

        }
		
		public ICollection<EmployeePension> ActiveEmployeePensions(DateTime processDate)
		{
			return DataProxy.GetActiveEmployeePensions(UID, processDate);
		}
	}

}
