using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region EmployeeTimesheetLookup
	/// <summary>
	/// Links an employee and a payroll pay type to a timesheet pay type; all four fields round-trip
	/// in both directions.
	/// </summary>
	public class EmployeeTimesheetLookupMapping : BaseProjectionMapping<EmployeeTimesheetLookupEntity, EmployeeTimesheetLookup>
	{

		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<EmployeeTimesheetLookupEntity, EmployeeTimesheetLookup>> ToProjection(IState state)
		{
			return domainEntity => new EmployeeTimesheetLookup(state)
			{
				UID = domainEntity.UID,
				EmployeeReference = domainEntity.EmployeeReference,
				PayrollPayTypeReference = domainEntity.PayrollPayTypeReference,
				TimesheetPayTypeUID = domainEntity.TimesheetPayTypeUID
			};
		}
		/// <summary>
		/// Converts a Projected Entity populated by the user to a Domain Entity
		/// </summary>
		/// <param name="projectedEntity"></param>
		/// <param name="domainEntity"></param>
		public override void FromProjection(EmployeeTimesheetLookup projectedEntity, ref EmployeeTimesheetLookupEntity domainEntity)
		{
			// UID is overwritten from the projection, so a blank UID on the projection replaces
			// the stored one.
			domainEntity.UID = projectedEntity.UID;
			domainEntity.EmployeeReference = projectedEntity.EmployeeReference;
			domainEntity.PayrollPayTypeReference = projectedEntity.PayrollPayTypeReference;
			domainEntity.TimesheetPayTypeUID = projectedEntity.TimesheetPayTypeUID;
		}
	}
	#endregion
}
