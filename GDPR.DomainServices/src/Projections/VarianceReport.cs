/*
 * Projection of a variance report that carries one searchable Description, the only value used by
 * Clone and GetHashCode.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class VarianceReport : BaseProjectedDomainEntity<VarianceReportIdentifier>
    {
        public VarianceReport(IState state) : base(state) { }

        public override Type EntityType => typeof(VarianceReportEntity);

        [IncludeInSearch("", CheckType.Contains)]
        public string Description { get; set; }

        public override object Clone()
        {
            return new VarianceReport(State)
            {
                Description = Description
            };
        }

        /// <summary>
        /// Starting from 37, only Description is folded in through Entity.Hash, so reports with
        /// equal descriptions hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, Description);
            return hashCode;
        }
    }
}
