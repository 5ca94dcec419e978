/*
 * Entry points for listing the available companies and for getting a service API bound to a
 * login's company.
 */
namespace SDK.Launcher
{
    using System.Collections.Generic;

    using SDK.API.Interfaces;

    public interface IServiceLauncher
    {
        IEnumerable<IClientCompany> GetCompanies();

        T LoadService<T>(IClientLogin clientLogin) where T : class, IServiceApi;

        void RegisterApplication(string applicationCertificateSignedBySage);
    }
}
