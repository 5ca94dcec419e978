using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// The tax years the portal knows.
    /// </summary>
    public interface ITaxYearsApi : IApiAccessor
    {
        List<TaxYear> CoreTaxYearsGet(string authorization);
        ApiResponse<List<TaxYear>> CoreTaxYearsGetWithHttpInfo(string authorization);
        System.Threading.Tasks.Task<List<TaxYear>> CoreTaxYearsGetAsync(string authorization);
        System.Threading.Tasks.Task<ApiResponse<List<TaxYear>>> CoreTaxYearsGetAsyncWithHttpInfo(string authorization);
    }
}
