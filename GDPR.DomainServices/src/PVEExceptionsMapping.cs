/*
 * Maps employee exception records between the domain entity and its projection in both directions.
 * ToProjection builds a projection that includes the UID. FromProjection writes the four employee
 * fields back onto an existing entity and leaves its UID untouched.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

public class PVEExceptionsMapping : BaseProjectionMapping<PVEExceptionEntity, PVEExceptions>
{
    public override Expression<Func<PVEExceptionEntity, PVEExceptions>> ToProjection(IState state)
    {
        // The lambda captures state, so every projection it builds gets the state passed to this
        // call.
        return domainEntity => new PVEExceptions(state)
        {
            UID = domainEntity.UID,
            EmployeeTitle = domainEntity.EmployeeTitle,
            EmployeeForename = domainEntity.EmployeeForename,
            EmployeeSurname = domainEntity.EmployeeSurname,
            EmployeeNINumber = domainEntity.EmployeeNINumber
        };
    }

    public override void FromProjection(PVEExceptions projectedEntity, ref PVEExceptionEntity domainEntity)
    {
        domainEntity.EmployeeTitle = projectedEntity.EmployeeTitle;
        domainEntity.EmployeeForename = projectedEntity.EmployeeForename;
        domainEntity.EmployeeSurname = projectedEntity.EmployeeSurname;
        domainEntity.EmployeeNINumber = projectedEntity.EmployeeNINumber;
    }
}
