namespace Common.Services.Logging
{
    /// <summary>
    /// What the debug log records of a service response: its status, error and body.
    /// </summary>
    public class PdxResponse
    {
        public PdxResponse(Response response)
        {
            Result = response == null ? null : $"{(int)response.status} {response.Error} {response.Result}";
        }

        public string Result { get; }
    }
}
