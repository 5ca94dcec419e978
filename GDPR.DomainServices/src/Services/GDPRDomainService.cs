using SDK.CrossCutting;
using SDK.DomainServices;

namespace GDPR.DomainServices.Services
{
    /// <summary>
    /// Domain service for GDPRDomainService
    /// </summary>
    public class GDPRDomainService : BaseDomainService
    {
    }
}
