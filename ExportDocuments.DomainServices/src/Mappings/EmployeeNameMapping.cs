/*
 * Projects an employee down to its identifiers and name parts, and copies them back. ToProjection
 * builds an expression tree whose body creates one EmployeeName per entity, carrying the given
 * state. FromProjection writes Surname, Forename and EmployeeUUID onto an existing entity.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class EmployeeNameMapping : BaseProjectionMapping<EmployeeEntity, EmployeeName>
    {
        public override Expression<Func<EmployeeEntity, EmployeeName>> ToProjection(
            IState state)
        {
            return domainEntity => new EmployeeName(state)
            {
                UID          = domainEntity.UID,
                Surname      = domainEntity.Surname,
                Forename     = domainEntity.Forename,
                EmployeeUUID = domainEntity.EmployeeUUID
            };
        }

        /// <summary>
        /// UID is not written back, so the entity keeps its own identity whatever the projection
        /// holds.
        /// </summary>
        public override void FromProjection(EmployeeName projectedEntity,
                                            ref EmployeeEntity  domainEntity)
        {
            domainEntity.Surname      = projectedEntity.Surname;
            domainEntity.Forename     = projectedEntity.Forename;
            domainEntity.EmployeeUUID = projectedEntity.EmployeeUUID;
        }
    }
}
