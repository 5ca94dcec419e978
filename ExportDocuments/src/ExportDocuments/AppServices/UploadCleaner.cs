/*
 * Strips quotes, brackets, parentheses, percent and question marks and some doubled symbols from
 * input strings, and when the shared static Results is set, records an information message for
 * each changed value.
 */
using System.Runtime.CompilerServices;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace ExportDocuments.AppServices
{
    public static class UploadCleaner
    {
        /// <summary>
        /// Static and shared by all callers, so it must be assigned before Cleanse runs for
        /// removals to be reported.
        /// </summary>
        public static Result Results { get; set; }

        public static string Cleanse(this string input)
        {
            if (input != null)
            {
                var cleanInput = StringHelpers.Clean(input, "(\":)*(:\")*[(]*[)]*[\\u005B]*[\\u005D]*(\";)*[\"]*[%]*[?]*(--)*(@@)*(&&)*");

                if (Results != null && !cleanInput.Equals(input))
                {
                    var description = string.Format("{0} contains invalid characters. These have been temporarily removed.", input);
                    Results.Validation.Add(new ValidationResultClientImpl() {Description = description, ResultType = ValidationResultType.Information});
                }

                return cleanInput;
            }

            return null;
        }

    }
}
