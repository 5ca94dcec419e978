using RestSharp;

namespace Rapid
{
    /// <summary>
    /// The answer a handler is given: the raw response (status, headers, body).
    /// </summary>
    public class RapidResponse
    {
        public RapidResponse(IRestResponse response)
        {
            Response = response;
        }

        public IRestResponse Response { get; }

        public Status Status => (Status)(int)Response.StatusCode;
    }

    /// <summary>
    /// The answer with its body read into <typeparamref name="T"/>.
    /// </summary>
    public class RapidResponse<T> : RapidResponse
    {
        public RapidResponse(IRestResponse response, T value) : base(response)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
