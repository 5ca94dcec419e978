namespace Common.Services
{
    /// <summary>
    /// Ids of the results a command logs for a call that got no usable response.
    /// </summary>
    public enum ResponseErrorType
    {
        UnknownUnauthorized = 1
    }
}
