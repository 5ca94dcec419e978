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
        ApiResponse<List<TaxYear>> CoreTaxYearsGetWithHttpInfo(string authorization);
    }
}
