/*
 * Shared surface of the API client interfaces: a settable Configuration and ExceptionFactory, plus
 * GetBasePath. The factory builds an Exception from a method name and a RestSharp response.
 */
using System;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    public delegate Exception ExceptionFactory(string methodName, RestSharp.IRestResponse response);

    public interface IApiAccessor
    {
        Infrastructure.Services.Configuration Configuration { get; set; }

        string GetBasePath();

        ExceptionFactory ExceptionFactory { get; set; }
    }
}
