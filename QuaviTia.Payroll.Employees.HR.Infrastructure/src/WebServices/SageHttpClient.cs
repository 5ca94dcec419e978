using System.Net.Http;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// The HTTP connection the online service clients of one scope share.
    /// </summary>
    public class SageHttpClient : HttpClient
    {
    }
}
