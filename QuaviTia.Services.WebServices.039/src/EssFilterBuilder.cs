/*
 * Builds the query filter string used to select ESS records by status and by creation date. The
 * status clause comes first; the date clause follows, joined with " and " only when a status
 * clause was written. With no states and no watermark, the result is an empty string.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaviTia.Services.WebServices
{
    public static class EssFilterBuilder
    {
        /// <summary>
        /// For example, two states plus a watermark in month 3 on day 5 give: status in ["x", "y"]
        /// and createdDate ge YYYY-03-05.
        /// </summary>
        public static string BuildFilter(IEnumerable<EssStatusEnum> states, DateTime? watermark)
        {
            var filter = new StringBuilder();

            filter = filter.Append(BuildStatesFilter(states));

            if (watermark != null )
            {
                if (filter.Length > 0)
                    filter = filter.Append(" and ");

                filter = filter.Append(BuildWatermarkFilter(watermark.Value) ?? "");
            }
            
            return filter.ToString();

        }
        private static string BuildStatesFilter(IEnumerable<EssStatusEnum> states)
        {
            if (states != null && states.Any())
            {
                // Multiple states are quoted and comma-joined inside brackets. The trailing ", "
                // is trimmed before the closing bracket.
                if (states.Count() > 1)
                {
                    var builder = new StringBuilder();

                    foreach (var state in states)
                    {
                        builder = builder.Append("\"" +  state.GetDescriptionFromValue() + "\", ");
                    }

                    return "status in [" + builder.ToString().TrimEnd(' ').TrimEnd(',') + "]";
                }
                else
                {
                   // A single state is written without quotes, unlike the multi-state form.
                   return "status eq " + states.First().GetDescriptionFromValue();
                }
            }
            else
            {
                return null;
            }
        }
        
        private static string BuildWatermarkFilter(DateTime watermark)
        {
            // Month and day are padded to two digits, and the time of day is dropped. Only the
            // date is compared, with ge, so records from the same day are included.
            return $"createdDate ge {watermark.Year}-{watermark.Month.ToString("D2")}-{watermark.Day.ToString("D2")}";
        }
    }
}
