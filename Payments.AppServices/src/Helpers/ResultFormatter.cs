/*
 * Extension methods that append client validation entries to a result's Validation collection,
 * tagging each with a fixed entity name and a result type. FormatNotSubmitted adds one Error
 * entry. The one-argument Format adds an Information headline entry, and the two-argument Format
 * calls it first and then adds a detail entry.
 */
using SDK.API.Interfaces;
using SDK.AppServices;

namespace Payments.AppServices.Helpers
{
    public static class ResultFormatter
    {
        public static void FormatNotSubmitted(this IResult result, string description)
		{
            result.Validation.Add(new ValidationResultClientImpl
			{
				Description = description,
                ResultType = ValidationResultType.Error,
                EntityName = "PayeeSumbissionFailed"
            });
        }

        /// <summary>
        /// Adds a single Information entry under the entity name "SIPSServiceHeadline".
        /// </summary>
        public static void Format(this IResult result, string headline)
        {
            result.Validation.Add(new ValidationResultClientImpl
            {
                Description = headline,
                ResultType = ValidationResultType.Information,
                EntityName = "SIPSServiceHeadline"
            });
 
        }

        public static void Format(this IResult result, string headline,string description)
        {
            // The headline entry is added before the detail entry, so the two sit in that order in
            // Validation.
            Format(result, headline);

            result.Validation.Add(new ValidationResultClientImpl
            {
                Description = description,
                ResultType = ValidationResultType.Information,
                EntityName = "SIPSServiceDetail"
            });
        }
    }
}
