/*
 * Carries a pending request's route, body and method, all fixed at construction; Cancel lets a
 * preview step stop the send.
 */
namespace Sage.AuthService.Client.Library.Common.Models
{
    public class ApiPreviewData
    {
        public ApiPreviewData(string route, string body, string method)
        {
            Route = route;
            Body = body;
            Method = method;
        }

        public string Route { get; }
        public string Body { get; }
        public string Method { get; }
        public bool Cancel { get; set; }
    }
}
