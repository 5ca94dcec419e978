using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Builds the query filter text for the self-service API from statuses and a sync date.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class EssFilterBuilder
    {
        /// <summary>
        /// Build a filter string specific to the ESS API.
        /// </summary>
        /// <param name="states"></param>
        /// <param name="watermark"></param>
        /// <returns>Filter string</returns>
        public static string BuildFilter(IEnumerable<EssStatusEnum> states, DateTime? watermark)
        {
            var str = new StringBuilder();

            // The states part may be null; appending null adds nothing, so the length check below
            // still holds.
            str = str.Append(BuildStatesFilter(states));

            if (watermark.HasValue)
            {
                // The "and" joiner goes in only when a states clause came first.
                if (str.Length > 0)
                {
                    str = str.Append(" and ");
                }

                str = str.Append(BuildWatermarkFilter(watermark.Value) ?? "");
            }
            return str.ToString();
        }

        /// <summary>
        /// Builds the filter for the employee states to be retrieved (mostly, create or update)
        /// </summary>
        /// <param name="states"></param>
        /// <returns>States based filter string</returns>
        private static string BuildStatesFilter(IEnumerable<EssStatusEnum> states)
        {
            if (states != null && states.Any())
            {
                // Several states become a quoted list, for example status in ["a", "b"]; a single
                // state is written unquoted after eq.
                if (states.Count() > 1)
                {
                    var str = new StringBuilder();
                    foreach (EssStatusEnum state in states)
                    {
                        str = str.Append("\"" + EnumHelper.GetDescriptionFromValue(state) + "\", ");
                    }

                    // Trims the trailing ", " left by the loop.
                    return "status in [" + str.ToString().TrimEnd(' ').TrimEnd(',') + "]";
                }

                return "status eq " + EnumHelper.GetDescriptionFromValue(states.First());
            }

            return null;
        }

        /// <summary>
        /// Builds the filter for the last date syncronised
        /// </summary>
        /// <param name="watermark"></param>
        /// <returns>Watermark based filter string</returns>
        private static string BuildWatermarkFilter(DateTime watermark)
        {
            // Only the date part is kept, so the time of day is ignored; 5 March 2021 10:30 gives
            // createdDate ge 2021-03-05.
            return $"createdDate ge {watermark.Year}-{watermark.Month.ToString("D2")}-{watermark.Day.ToString("D2")}";
        }
    }
}
