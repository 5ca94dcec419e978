/*
 * Maps a user record to a two-field view of its UID and Name; FromProjection copies only Name
 * back.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class UserNameMapping : BaseProjectionMapping<UserNameEntity, UserName>
    {
        public override Expression<Func<UserNameEntity, UserName>> ToProjection(IState state)
        {
            // The state is captured by the expression and passed to each UserName it creates,
            // alongside the two copied fields.
            return domainEntity => new UserName(state)
            {
                UID = domainEntity.UID,
                Name = domainEntity.Name
            };
        }

        /// <summary>
        /// Writes the name back onto the user; the identity stays as stored.
        /// </summary>
        public override void FromProjection(UserName projectedEntity, ref UserNameEntity domainEntity)
        {
            domainEntity.Name = projectedEntity.Name;
        }
    }
}
