/*
 * Maps statutory payment records between EmployeeStatutoryEntity and EmployeeStatutory. The
 * expression copies UID, Parent, partner details and work dates, and it derives PaymentType from
 * the identifier. FromProjection writes back only the partner details and the two dates.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeStatutoryMapping : BaseProjectionMapping<EmployeeStatutoryEntity, EmployeeStatutory>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeStatutoryEntity, EmployeeStatutory>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // PaymentType is read from UID cast to EmployeeStatutoryIdentifier, so it is part of
            // the key rather than a stored field. If UID is null or holds another type, the
            // compiled expression throws when it runs.
            Expression<Func<EmployeeStatutoryEntity, EmployeeStatutory>> result =
#pragma warning restore
                domainEntity => new EmployeeStatutory(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    PartnerForenames = domainEntity.PartnerForenames,
                    PartnerSurname = domainEntity.PartnerSurname,
                    PartnerNINumber = domainEntity.PartnerNINumber,
                    PaymentType = ((EmployeeStatutoryIdentifier)domainEntity.UID).PaymentType,
                    EndedWorkDate = domainEntity.EndedWorkDate,
                    ReturnedWorkDate = domainEntity.ReturnedWorkDate
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeStatutory projectedEntity, ref EmployeeStatutoryEntity domainEntity)
        {
            // PaymentType is not written back because it lives in UID, which this method leaves
            // alone, so editing it on the projection has no effect.
            domainEntity.PartnerForenames = projectedEntity.PartnerForenames;
            domainEntity.PartnerSurname = projectedEntity.PartnerSurname;
            domainEntity.PartnerNINumber = projectedEntity.PartnerNINumber;
            domainEntity.EndedWorkDate = projectedEntity.EndedWorkDate;
            domainEntity.ReturnedWorkDate = projectedEntity.ReturnedWorkDate;
            MappingFromProjection();
        }
    }
}
