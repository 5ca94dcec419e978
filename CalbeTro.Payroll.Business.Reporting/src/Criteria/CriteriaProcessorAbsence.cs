/*
 * Supplies default date-range values for date between-criteria on absence reports, using the
 * absence start date and process date held in the data provider context. ProcessCriterion returns
 * true only when it has written a default value. ApplyCriterion never changes anything and always
 * returns false.
 */
using System;

using Sage.Reporting.Model;
using Sage.Xml;

namespace CalbeTro.Payroll.Business.Reporting.Criteria
{
    internal class CriteriaProcessorAbsence
        : CriteriaProcessorBase
    {
        /// <summary>
        /// Fills in the default values of a date range criterion for absence reports.
        /// </summary>
        /// <param name="item">The criterion.</param>
        /// <param name="context">The context.</param>
        /// <param name="schema">The schema.</param>
        /// <returns></returns>
        public override bool ProcessCriterion(ICriterion item, VallaZoDataProviderContext context, VallaZoSchema schema)
        {
            // Only date between-criteria with a nonzero State are handled; anything else falls
            // through to return false.
            if (item is IBetweenCriterion<DateTime> && (item.State != 0))
            {
                if ((item.DefaultValue is IBetweenCriterionValue<DateTime>))
                {
                    DateTime dt = context.AbsenceStartDate;

                    // AmountEquals sets only the low bound, to the absence start date, and leaves
                    // the high bound as it was.
                    if ((item.DefaultValue as IBetweenCriterionValue<DateTime>).Type == BetweenCriterionType.AmountEquals)
                    {
                        ((item.DefaultValue as IBetweenCriterionValue<DateTime>).LowValue) = dt;
                        return true;
                    }
                    else if ((item.DefaultValue as IBetweenCriterionValue<DateTime>).Type == BetweenCriterionType.AmountInclusiveEndDate)
                    {
                        (item.DefaultValue as IBetweenCriterionValue<DateTime>).HighValue = context.ProcessDate;
                        // AmountInclusiveEndDate sets only the high bound, to the process date,
                        // and leaves the low bound as it was.
                        return true;
                    }
                    else if ((item.DefaultValue as IBetweenCriterionValue<DateTime>).Type == BetweenCriterionType.Between)
                    {
                        // The range runs from the day after the absence start date to the last day
                        // of the process date's month. For example, a process date on the 14th of
                        // a 30-day month gives the 1st of that month, then the 1st of the next
                        // month, then the 30th.
                        System.DateTime monthStart = new DateTime(context.ProcessDate.Year, context.ProcessDate.Month, 1);
                        monthStart = monthStart.AddMonths(1);
                        monthStart = monthStart.Subtract(TimeSpan.FromDays(1)); //month end date
                        dt = dt.Add(TimeSpan.FromDays(1));
                        (item.DefaultValue as IBetweenCriterionValue<DateTime>).LowValue = dt;
                        (item.DefaultValue as IBetweenCriterionValue<DateTime>).HighValue = monthStart;

                        return true;
                    }
                }
            }
            // Other criterion types, other between types, or a default that is not a date
            // between-value leave the criterion untouched.
            return false;
        }

        public override bool ApplyCriterion(ICriterion item, VallaZoDataProviderContext context, VallaZoSchema schema)
        {
            return false;
        }
    }
}
