namespace Common.Services.Extensions
{
    using SDK.API.Interfaces;

    /// <summary>
    /// Reads whether a result or a log holds no error, and gathers one result's log into another's.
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

        /// <summary>
        /// Adds every entry of another result's log to this result's log; a null result adds
        /// nothing.
        /// </summary>
        public static void AddToLog(this IResult result, IResult other)
        {
            if (other?.Validation == null)
            {
                return;
            }

            foreach (var entry in other.Validation)
            {
                result.Validation.Add(entry);
            }
        }
    }
}
