/*
 * Implements the launcher by reading companies from the shared CompanySettings and handing out the
 * Api for a login, cast to the requested service type.
 */
namespace SDK.Launcher
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AppServices;
    using API;
    using API.Interfaces;

    public class ServiceLauncher : IServiceLauncher
    {
        public IEnumerable<IClientCompany> GetCompanies()
        {
            try
            {
                 // Reading Instance may reload the company file and throw; any such failure yields
                 // an empty list instead. The mapping through CompanyMapper is deferred by Select
                 // and runs as the caller enumerates the result.
                 return CompanySettings.Instance.Companies.Select(c => CompanyMapper.Convert(c));
            }
            catch (Exception)
            {
                return new List<IClientCompany>();
            }
        }

        public T LoadService<T>(IClientLogin clientLogin) where T : class, IServiceApi
        {
            T service = default(T);

            List<IServiceApi> loadedApis = new List<IServiceApi>();
            try
            {
                // GetOrCreateApi supplies the only candidate that is tested against T below.
                Api payApi = Api.GetOrCreateApi(clientLogin);

                if (!loadedApis.Contains(payApi))
                {
                    loadedApis.Add(payApi);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            foreach (IServiceApi loadedApi in loadedApis)
            {
                // The first loaded API that is a T is given the login's company, and then
                // CheckVersion is called on it.
                service = loadedApi as T;
                if (service != null)
                {
                    service.DefaultCompany = clientLogin.Company;
                    service.CheckVersion();
                    break;
                }
            }

            // No loaded API is a T, so the request fails with the type's name.
            if (service == null)
            {
                throw new InvalidOperationException("Service launcher unable to locate service " + typeof(T).Name);
            }

            return service;
        }

        public void RegisterApplication(string applicationCertificateSignedBySage)
        {
            throw new NotImplementedException("RegisterApplication");
        }
    }
}
