/*
 * Maps user names to and from their projection, carrying only the UID and the Name string.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class UserNameMapping : BaseProjectionMapping<UserNameEntity, Projections.UserName>
    {
        public override Expression<Func<UserNameEntity, Projections.UserName>> ToProjection(IState state)
            => domainEntity => new Projections.UserName(state)
            {
                UID = domainEntity.UID,
                Name = domainEntity.Name
            };

        /// <summary>
        /// Name is the only field written back. UID on the entity stays as it was.
        /// </summary>
        public override void FromProjection(Projections.UserName projectedEntity, ref UserNameEntity domainEntity)
        {
            domainEntity.Name = projectedEntity.Name;
        }
    }
}
