/*
 * Maps document-hosting records between the entity and the EmployeeDocumentHosting projection. The
 * expression from ToProjection copies UID and Login, and FromProjection copies only Login back, so
 * an entity's UID is never changed here.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeDocumentHostingMapping : BaseProjectionMapping<EmployeeDocumentHostingEntity, EmployeeDocumentHosting>
    {
        /// <summary>
        /// The hook is declared without a body; when nothing implements it, C# drops both the
        /// declaration and every call to it.
        /// </summary>
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeDocumentHostingEntity, EmployeeDocumentHosting>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            Expression<Func<EmployeeDocumentHostingEntity, EmployeeDocumentHosting>> result =
#pragma warning restore
                domainEntity => new EmployeeDocumentHosting(state)
                {
                    UID = domainEntity.UID,
                    Login = domainEntity.Login
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeDocumentHosting projectedEntity, ref EmployeeDocumentHostingEntity domainEntity)
        {
            // A null argument throws here, before anything is written.
            domainEntity.Login = projectedEntity.Login;
            MappingFromProjection();
        }
    }
}
