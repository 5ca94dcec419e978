/*
 * Projection of a user name entity that exposes the logon name for search and uses that single
 * value for cloning and hashing.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class UserName : BaseProjectedDomainEntity<UserNameIdentifier>
    {
        public UserName(IState state) : base(state) { }

        public override Type EntityType => typeof(UserNameEntity);

        [IncludeInSearch("Logon Name", CheckType.Contains)]
        public string Name { get; set; }

        public override object Clone()
        {
            return new UserName(State)
            {
                Name = Name
            };
        }

        /// <summary>
        /// Starting from 37, the hash depends only on Name, so two projections with the same logon
        /// name hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, Name);
            return hashCode;
        }
    }
}
