/*
 * Looks up the date a valid pension notice was received for one employee, or null.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public interface IEmployerNoticesService
	{
		Nullable<DateTime> DateValidPensionNoticeReceived(EmployeeIdentifier employeeUid);
	}
}
