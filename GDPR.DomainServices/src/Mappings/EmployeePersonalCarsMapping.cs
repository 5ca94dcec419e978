/*
 * Maps employees' personal car records between EmployeePersonalCarEntity and EmployeePersonalCars.
 * The expression from ToProjection copies UID, Parent and four vehicle fields. FromProjection
 * copies only the vehicle fields back, so neither the record's identity nor its parent link can be
 * changed through the projection.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeePersonalCarsMapping : BaseProjectionMapping<EmployeePersonalCarEntity, EmployeePersonalCars>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeePersonalCarEntity, EmployeePersonalCars>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The tree captures state, so every projection it creates, however many entities are
            // mapped, is constructed with that same object.
            Expression<Func<EmployeePersonalCarEntity, EmployeePersonalCars>> result =
#pragma warning restore
                domainEntity => new EmployeePersonalCars(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    Make = domainEntity.Make,
                    Model = domainEntity.Model,
                    Registration = domainEntity.Registration,
                    Colour = domainEntity.Colour
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeePersonalCars projectedEntity, ref EmployeePersonalCarEntity domainEntity)
        {
            // The fields are written with no checks, so empty or null values replace the entity's
            // existing ones.
            domainEntity.Make = projectedEntity.Make;
            domainEntity.Model = projectedEntity.Model;
            domainEntity.Registration = projectedEntity.Registration;
            domainEntity.Colour = projectedEntity.Colour;
            MappingFromProjection();
        }
    }
}
