/*
 * Projects employee document-hosting entities into online access settings and copies edited
 * settings back. Two fields are renamed on the way: Upload becomes UseOnlineReports and Login
 * becomes EmailAddress. EnableTimesheets and TimesheetsImportDate keep their names in both
 * directions.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region EmployeeOnlineAccessSettingsMapping
	public class EmployeeOnlineAccessSettingsMapping : BaseProjectionMapping<EmployeeDocumentHostingEntity, EmployeeOnlineAccessSettings>
	{
		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<EmployeeDocumentHostingEntity, EmployeeOnlineAccessSettings>> ToProjection(IState state)
		{
			// The entity's Login value is exposed as EmailAddress, so an email edited on the
			// projection ends up in Login.
			return domainEntity => new EmployeeOnlineAccessSettings(state)
			{
				UID = domainEntity.UID,
				UseOnlineReports = domainEntity.Upload,
				EmailAddress = domainEntity.Login,
				EnableTimesheets = domainEntity.EnableTimesheets,
				TimesheetsImportDate = domainEntity.TimesheetsImportDate

			};
		}


		/// <summary>
		/// Writes back the same four fields the read side exposes, all except UID. For example,
		/// setting UseOnlineReports to false on the projection clears the entity's Upload flag.
		/// </summary>
		public override void FromProjection(EmployeeOnlineAccessSettings projectedEntity, ref EmployeeDocumentHostingEntity domainEntity)
		{
			domainEntity.Upload = projectedEntity.UseOnlineReports;
			domainEntity.Login = projectedEntity.EmailAddress;
			domainEntity.EnableTimesheets = projectedEntity.EnableTimesheets;
			domainEntity.TimesheetsImportDate = projectedEntity.TimesheetsImportDate;
		}
	}
	#endregion
}
