namespace Common.Services.Extensions
{
    using SDK.API.Interfaces;

    /// <summary>
    /// Reads whether a result or a log holds no error.
    /// </summary>
    public static class TypeHelpers
    {
        public static bool Success(this IResult result)
        {
            return result.Validation.Succeeded;
        }

        public static bool Fail(this IResult result)
        {
            return !result.Success();
        }

        public static bool Fail(this IValidationCollection log)
        {
            return !log.Succeeded;
        }
    }
}
