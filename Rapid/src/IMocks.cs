using RestSharp;

namespace Rapid
{
    /// <summary>
    /// Answers requests in place of the service: a response for a request, or null to send it.
    /// </summary>
    public interface IMocks
    {
        IRestResponse Respond(Request request);
    }
}
