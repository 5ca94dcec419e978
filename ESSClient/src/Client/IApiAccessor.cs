using System;
using RestSharp;

namespace ESSClient.Client
{
    /// <summary>
    /// Turns a response into the exception to throw for it, or null to hand the response back.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IRestResponse response);

    /// <summary>
    /// What every API class offers: its configuration (base address, client, default headers,
    /// access token) and the factory that decides which responses throw.
    /// </summary>
    public interface IApiAccessor
    {
        Configuration Configuration { get; set; }

        string GetBasePath();

        ExceptionFactory ExceptionFactory { get; set; }
    }
}
