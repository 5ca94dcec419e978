/*
 * Maps pension schemes to and from their projection. It carries the scheme description and
 * references, provider name, address, contact and roll number, administrator details and the
 * Provider value. ToProjection returns a translatable expression with the state captured in the
 * lambda. FromProjection copies the same set back.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class PensionSchemeMapping : BaseProjectionMapping<PensionSchemeEntity, Projections.PensionScheme>
    {
        /// <summary>
        /// Twelve properties are projected: UID, PensionDescription, the five Provider fields,
        /// ProvidersReference, SchemeReference, the two Administrator fields and Provider. Each is
        /// assigned directly with no conversion, so nulls on the entity pass through as they are.
        /// </summary>
        public override Expression<Func<PensionSchemeEntity, Projections.PensionScheme>> ToProjection(IState state)
            => domainEntity => new Projections.PensionScheme(state)
            {
                UID = domainEntity.UID,
                PensionDescription = domainEntity.PensionDescription,
                ProviderName = domainEntity.ProviderName,
                ProviderAddress = domainEntity.ProviderAddress,
                ProviderContactDetails = domainEntity.ProviderContactDetails,
                ProviderContactName = domainEntity.ProviderContactName,
                ProviderRollNumber = domainEntity.ProviderRollNumber,
                ProvidersReference = domainEntity.ProvidersReference,
                SchemeReference = domainEntity.SchemeReference,
                AdministratorName = domainEntity.AdministratorName,
                AdministratorContactDetails = domainEntity.AdministratorContactDetails,
                Provider = domainEntity.Provider
            };

        /// <summary>
        /// All twelve properties are written back, UID included, so the two directions stay
        /// symmetric. If a property is added to only one side, reads and writes will drift apart
        /// without any error.
        /// </summary>
        public override void FromProjection(Projections.PensionScheme projectedEntity, ref PensionSchemeEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.PensionDescription = projectedEntity.PensionDescription;
            domainEntity.ProviderName = projectedEntity.ProviderName;
            domainEntity.ProviderAddress = projectedEntity.ProviderAddress;
            domainEntity.ProviderContactDetails = projectedEntity.ProviderContactDetails;
            domainEntity.ProviderContactName = projectedEntity.ProviderContactName;
            domainEntity.ProviderRollNumber = projectedEntity.ProviderRollNumber;
            domainEntity.ProvidersReference = projectedEntity.ProvidersReference;
            domainEntity.SchemeReference = projectedEntity.SchemeReference;
            domainEntity.AdministratorName = projectedEntity.AdministratorName;
            domainEntity.AdministratorContactDetails = projectedEntity.AdministratorContactDetails;
            domainEntity.Provider = projectedEntity.Provider;
        }
    }
}
