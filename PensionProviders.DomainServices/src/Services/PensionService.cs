/*
 * Domain service with no members of its own; everything it offers comes from BaseDomainService.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.DomainServices.Services
{
    public class PensionService : BaseDomainService
    {
    }
}
