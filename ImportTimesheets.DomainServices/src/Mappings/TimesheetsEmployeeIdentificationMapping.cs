using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region TimesheetsEmployeeIdentificationMapping
	/// <summary>
	/// Exposes only the employee UUID used to match timesheet records to employees.
	/// </summary>
	public class TimesheetsEmployeeIdentificationMapping : BaseProjectionMapping<EmployeeEntity, TimesheetsEmployeeIdentification>
	{

		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<EmployeeEntity, TimesheetsEmployeeIdentification>> ToProjection(IState state)
		{
			return domainEntity => new TimesheetsEmployeeIdentification(state)
			{
				UID = domainEntity.UID,
				EmployeeUUID = domainEntity.EmployeeUUID
			};
		}

		/// <summary>
		/// Converts a Projected Entity populated by the user to a Domain Entity
		/// </summary>
		/// <param name="projectedEntity"></param>
		/// <param name="domainEntity"></param>
		public override void FromProjection(TimesheetsEmployeeIdentification projectedEntity, ref EmployeeEntity domainEntity)
		{

			// Only EmployeeUUID is written back; every other employee field is left as stored.
			domainEntity.EmployeeUUID = projectedEntity.EmployeeUUID;

		}
	}
	#endregion
}
