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
            return domainEntity => new Company(state)
                                   {
                                       UID = domainEntity.UID,
                                       CurrentProcessDate = domainEntity.CurrentProcessDate.HasValue?domainEntity.CurrentProcessDate.Value:DateTime.MinValue,
                                       ECON = domainEntity.ECON
                                   };
        }

        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
        {
            // The stored column is nullable, so the non-nullable date is written straight in.
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate;
            domainEntity.ECON = projectedEntity.ECON;
        }
    }
}
