/*
 * Maps between stored company records and Company projections, copying UID, current process date
 * and ECON. A null stored process date becomes the minimum date in the projection.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
    {
        public override Expression<Func<CompanyEntity, Company>> ToProjection(IState state)
        {
            // UID is set only when projecting. FromProjection copies back just the process date
            // and ECON.
            return domainEntity => new Company(state)
                                   {
                                       UID = domainEntity.UID,
                                       CurrentProcessDate = domainEntity.CurrentProcessDate.HasValue?domainEntity.CurrentProcessDate.Value:DateTime.MinValue,
                                       ECON = domainEntity.ECON
                                   };
        }

        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
        {
            // The stored column is nullable; the minimum date stands for no date and is written
            // back as null.
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate == DateTime.MinValue ? (DateTime?)null : projectedEntity.CurrentProcessDate;
            domainEntity.ECON = projectedEntity.ECON;
        }
    }
}
