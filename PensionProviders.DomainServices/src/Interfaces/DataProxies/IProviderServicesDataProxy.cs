/*
 * Declares a data-proxy contract whose one addition to IDataProxy returns the Company projection.
 */
namespace PensionProviders.DomainServices.Interfaces.DataProxies
{ 
    using PensionProviders.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public interface IProviderServicesDataProxy : IDataProxy
    {
        Company GetCompany();
    }
}
