using SDK.DomainServices;
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
    /// <summary>
    /// The HillValley mapping for persistence of the <see cref="PensionSchemeEntity"/>
    /// </summary>
    public class HillValleyPensionSchemeMapping : BaseProjectionMapping<PensionSchemeEntity, HillValleyPensionScheme>
    {
        /// <summary>
        /// Maps from the domain entity
        /// </summary>
        /// <param name="state">The State of the DomainEntities</param>
        /// <returns>A Lambda expression to define how to get to the projection, the generic from the Mapping information abstraction and the concrete from the mapping itself</returns>
        public override Expression<Func<PensionSchemeEntity, HillValleyPensionScheme>> ToProjection(IState state)
        {
            // Expression tree whose object initializer sets the projection's fields. Reference is
            // taken from the identifier via an "as" cast, so a UID that is not a
            // PensionSchemeIdentifier yields null and the member read fails when the compiled
            // expression runs.
            return domainEntity => new HillValleyPensionScheme(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,

                PensionDescription = domainEntity.PensionDescription,
                ProviderName = domainEntity.ProviderName,
                QualifyingScheme = domainEntity.QualifyingScheme,
                PensionType = domainEntity.PensionType,
                ProvidersReference = domainEntity.ProvidersReference,
                UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
                AEProvider = domainEntity.AEProvider,
                Provider = domainEntity.Provider,

                Reference = (domainEntity.UID as PensionSchemeIdentifier).PensionReference,
            };
        }

        /// <summary>
        /// Maps from the mapping abstraction to the entity
        /// </summary>
        /// <param name="projectedEntity">The projection value</param>
        /// <param name="domainEntity">The Domain Entity retrieved from the mapping repository</param>
        public override void FromProjection(HillValleyPensionScheme projectedEntity, ref PensionSchemeEntity domainEntity)
        {
            // Copies every descriptive scheme field back. UID, Parent and Reference are left
            // untouched, since Reference is carried by the identifier rather than stored as a
            // field of its own.
            domainEntity.PensionDescription = projectedEntity.PensionDescription;
            domainEntity.ProviderName = projectedEntity.ProviderName;
            domainEntity.QualifyingScheme = projectedEntity.QualifyingScheme;
            domainEntity.PensionType = projectedEntity.PensionType;
            domainEntity.ProvidersReference = projectedEntity.ProvidersReference;
            domainEntity.UseQualifyingEarnings = projectedEntity.UseQualifyingEarnings;
            // The projection's AEProvider is nullable and the entity's is not. A null is stored on
            // the entity as the enum value -1 rather than left unset. ToProjection passes the
            // entity value straight through, so that -1 is written back out as it is.
            domainEntity.AEProvider = projectedEntity.AEProvider.HasValue ? projectedEntity.AEProvider.Value : (AEProvider)(-1);
            domainEntity.Provider = projectedEntity.Provider;
        }
    }
}
