/*
 * Copies the fields of an employee standard-request projection into the transfer object used by
 * the app-service interfaces.
 */
namespace GDPR.AppServices
{
    using GDPR.AppServices.Interfaces.DTOs;
    using GDPR.DomainServices.Projections;

    internal class ProjectionMapper
    {
        public static StandardRequestDTO Map(GDPRStandardRequestEmployee value)
        {
            return new StandardRequestDTO
                       {
                           Reference = value.TypedUID.Reference,
                           Surname = value.Surname,
                           Forenames = value.Forenames,
                           NiNumber = value.NINumber
                       };
        }
    }
}
