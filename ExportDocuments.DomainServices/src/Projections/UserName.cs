/*
 * Projection over UserNameEntity that carries a single Name string. Clone copies Name into a new
 * instance sharing the same State, and GetHashCode folds only Name into the seed 37, so a clone
 * hashes like its source.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class UserName : BaseProjectedDomainEntity<UserNameIdentifier>
    {
        public UserName(IState state) : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(UserNameEntity);
            }
        }

        public string Name { get; set; }

        public override object Clone()
        {
            return new UserName(State)
            {
                Name = Name
            };
        }

        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, Name);

            return hash;
        }
    }
}
