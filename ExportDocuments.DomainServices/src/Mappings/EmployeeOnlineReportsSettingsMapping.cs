/*
 * Maps the document-hosting record to online-report settings under different names. Upload becomes
 * UseOnlineReports and Login becomes OnlinePayslipsEmailAddress, and FromProjection reverses both.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System.Linq.Expressions;
using System;

namespace ExportDocuments.DomainServices.Mappings
{
    public class EmployeeOnlineReportsSettingsMapping :
        BaseProjectionMapping<EmployeeDocumentHostingEntity, EmployeeOnlineReportsSettings>
    {
        public override Expression<Func<EmployeeDocumentHostingEntity, EmployeeOnlineReportsSettings>>
            ToProjection(IState state)
        {
            // The state argument is captured by the expression and handed to the constructor of
            // each settings object it builds.
            return domainEntity => new EmployeeOnlineReportsSettings(state)
            {
                UID = domainEntity.UID,
                UseOnlineReports = domainEntity.Upload,
                OnlinePayslipsEmailAddress = domainEntity.Login
            };
        }

        /// <summary>
        /// Both fields are overwritten unconditionally, so a null email address in the projection
        /// clears Login; UID is left as stored.
        /// </summary>
        public override void FromProjection(EmployeeOnlineReportsSettings projectedEntity,
                                            ref EmployeeDocumentHostingEntity domainEntity)
        {
            domainEntity.Upload = projectedEntity.UseOnlineReports;
            domainEntity.Login = projectedEntity.OnlinePayslipsEmailAddress;
        }
    }
}
