/*
 * Projection of post-staging-date details that carries one searchable value, the TPR advice text,
 * used by both Clone and GetHashCode.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PostStagingDateDetails : BaseProjectedDomainEntity<PostStagingDateDetailsIdentifier>
    {
        public PostStagingDateDetails(IState state) : base(state) { }

        public override Type EntityType => typeof(PostStagingDateDetailsEntity);

        [IncludeInSearch("TPR Advice", CheckType.Contains)]
        public string TPRAdvice { get; set; }

        /// <summary>
        /// The clone is built with the same state and copies only TPRAdvice.
        /// </summary>
        public override object Clone()
        {
            return new PostStagingDateDetails(State)
            {
                TPRAdvice = TPRAdvice
            };
        }

        /// <summary>
        /// Starting from 37, the hash depends only on TPRAdvice, so equal advice text gives equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, TPRAdvice);
            return hashCode;
        }
    }
}
