/*
 * Projection of a pension type that carries a single searchable Description, with Clone and
 * GetHashCode both built from that one value.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PensionType : BaseProjectedDomainEntity<PensionTypeIdentifier>
    {
        public PensionType(IState state) : base(state) { }

        public override Type EntityType => typeof(PensionTypeEntity);

        [IncludeInSearch("", CheckType.Contains)]
        public string Description { get; set; }

        public override object Clone()
        {
            return new PensionType(State)
            {
                Description = Description
            };
        }

        /// <summary>
        /// Starting from 37, only Description is folded in, so two pension types with equal
        /// descriptions hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, Description);
            return hashCode;
        }
    }
}
