/*
 * Maps user name entities to and from UserName projections carrying the login name, password,
 * security clearance, the per-period access flags, a bureau-created flag and UUID; reads copy
 * every field, while write-back keeps the entity's identity.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;

namespace QuaviTia.DALRONO.People.Persistence.Security
{
    public class UserNameMapping : BaseProjectionMapping<UserNameEntity, UserName>
    {
        public override Expression<Func<UserNameEntity, UserName>> ToProjection(IState state)
        {
            // Every field listed here, including UID and Parent, is copied into a projection built
            // with the given state.
            return domainEntity => new UserName(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                Name = domainEntity.Name,
                Password = domainEntity.Password,
                SecurityClearance = domainEntity.SecurityClearance,
                AccessWeekly = domainEntity.AccessWeekly,
                AccessFort = domainEntity.AccessFort,
                AccessFour = domainEntity.AccessFour,
                AccessMonthly = domainEntity.AccessMonthly,
                AccessLower = domainEntity.AccessLower,
                BureauManagerCreated = domainEntity.BureauManagerCreated,
                AccessAnnually = domainEntity.AccessAnnually,
                UUID = domainEntity.UUID
            };
        }

        /// <summary>
        /// Copies every projected field back except UID and Parent, so the entity's identity and
        /// its parent link stay as loaded; a field added to the projection is only saved once it is
        /// also copied here.
        /// </summary>
        public override void FromProjection(UserName projectedEntity, ref UserNameEntity domainEntity)
        {
            domainEntity.Name = projectedEntity.Name;
            domainEntity.Password = projectedEntity.Password;
            domainEntity.SecurityClearance = projectedEntity.SecurityClearance;
            domainEntity.AccessWeekly = projectedEntity.AccessWeekly;
            domainEntity.AccessFort = projectedEntity.AccessFort;
            domainEntity.AccessFour = projectedEntity.AccessFour;
            domainEntity.AccessMonthly = projectedEntity.AccessMonthly;
            domainEntity.AccessLower = projectedEntity.AccessLower;
            domainEntity.BureauManagerCreated = projectedEntity.BureauManagerCreated;
            domainEntity.AccessAnnually = projectedEntity.AccessAnnually;
            domainEntity.UUID = projectedEntity.UUID;
        }
    }
}
