/*
 * Pairs a PDXScheme identifier with a pension reference and a PensionUID string. Clone and
 * GetHashCode both cover just these two values, so a copy hashes the same as its source.
 */
using System;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    public class PDXScheme: BaseProjectedDomainEntity<PDXPensionSchemeIdentifier>
    {
        public PDXScheme(IState state) : base(state) {}
        public override Type EntityType => typeof(PDXPensionSchemeEntity);

        /// <summary>
        /// Nullable, so an entry may hold a PensionUID with no pension reference.
        /// </summary>
        public virtual int? PensionReference { get; set; }
        public virtual string PensionUID { get; set; }

        public override object Clone()
        {
            return new PDXScheme(State)
            {
                PensionReference = PensionReference,
                PensionUID = PensionUID
            };
        }

        /// <summary>
        /// Feeds both values into a seed of 37 through Hash, the reference first and then the
        /// PensionUID.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, PensionReference);
            Hash(ref hash, PensionUID);

            return hash;
        }
    }
}
