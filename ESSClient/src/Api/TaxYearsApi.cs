using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// The tax years the portal knows.
    /// </summary>
    public partial class TaxYearsApi : ITaxYearsApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public TaxYearsApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public TaxYearsApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public ApiResponse<List<TaxYear>> CoreTaxYearsGetWithHttpInfo(string authorization)
        {
            return new ApiCall(this, "CoreTaxYearsGet", Method.GET, "/core/tax-years").Header("Authorization", authorization)
                .Send<List<TaxYear>>();
        }

    }
}
