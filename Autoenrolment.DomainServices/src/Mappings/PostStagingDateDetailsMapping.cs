using SDK.DomainServices;
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
    /// <summary>
    /// Provides mappings between <see cref="PostStagingDateDetailsEntity"/> instances and its Projections which will allow persistence
    /// </summary>
    public class PostStagingDateDetailsMapping : BaseProjectionMapping<PostStagingDateDetailsEntity, PostStagingDateDetails>
    {
        /// <summary>
        /// Maps from the domain entity
        /// </summary>
        /// <param name="state">The State of the DomainEntities</param>
        /// <returns>A Lambda expression to define how to get to the projection, the generic from the Mapping information abstraction and the concrete from the mapping itself</returns>
        public override Expression<Func<PostStagingDateDetailsEntity, PostStagingDateDetails>> ToProjection(IState state)
        {
            // Projection for the post-staging-date setup record. It carries the staging date, the
            // advice, the wizard progress and the completion flag, alongside the UID and Parent
            // that place the record under its owner.
            return domainEntity => new PostStagingDateDetails(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,


                TPRStagingDate = domainEntity.TPRStagingDate,
                TPRAdvice = domainEntity.TPRAdvice,
                WizardState = domainEntity.WizardState,
                AllDone = domainEntity.AllDone
            };
        }

        /// <summary>
        /// Maps from the mapping abstraction to the entity
        /// </summary>
        /// <param name="projectedEntity">The projection value</param>
        /// <param name="domainEntity">The Domain Entity retrieved from the mapping repository</param>
        public override void FromProjection(PostStagingDateDetails projectedEntity, ref PostStagingDateDetailsEntity domainEntity)
        {
            // All four setup fields are overwritten from the projection, including WizardState and
            // AllDone, so a stored record fully replaces any progress the entity held in memory.
            // UID and Parent are never changed here.
            domainEntity.TPRStagingDate = projectedEntity.TPRStagingDate;
            domainEntity.TPRAdvice = projectedEntity.TPRAdvice;
            domainEntity.WizardState = projectedEntity.WizardState;
            domainEntity.AllDone = projectedEntity.AllDone;
        }
    }
}
