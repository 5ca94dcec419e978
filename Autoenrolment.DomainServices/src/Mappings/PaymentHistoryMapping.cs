/*
 * Maps a PaymentHistoryEntity to the PaymentHistory projection and back, carrying its process
 * date, total amount and reference.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    public class PaymentHistoryMapping : BaseProjectionMapping<PaymentHistoryEntity, PaymentHistory>
    {
        public override Expression<Func<PaymentHistoryEntity, PaymentHistory>> ToProjection(IState state)
        {
            return domainEntity => new PaymentHistory(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                ProcessDate = domainEntity.ProcessDate,
                AmtTotal = domainEntity.AmtTotal,
                Reference = domainEntity.Reference,
            };
        }

        /// <summary>
        /// Overwrites the three data fields on the existing entity and leaves UID and Parent as
        /// they were; AmtTotal is copied without conversion.
        /// </summary>
        public override void FromProjection(PaymentHistory projectedEntity, ref PaymentHistoryEntity domainEntity)
        {
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
            domainEntity.AmtTotal = projectedEntity.AmtTotal;
            domainEntity.Reference = projectedEntity.Reference;
        }
    }
}
