/*
 * Holds one tax period's dates, hours, and furlough, partial and top-up amounts, and derives the
 * furloughed share of normal hours. The reflection copy constructor lets the claim store serialise
 * any ITaxPeriodEntry.
 */
using System;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using System.Reflection;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class TaxPeriodEntry : ITaxPeriodEntry, ICloneable
    {
        public TaxPeriodEntry() { }

        public TaxPeriodEntry(ITaxPeriodEntry e)
        {
            foreach (PropertyInfo pi in typeof(ITaxPeriodEntry).GetProperties())
            {
                pi.SetValue(this, pi.GetValue(e));
            }
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DateTime StartOfTaxYear { get; set; }
        public int? FurloughDays { get; set; }
        public int DaysIn28DayMonth { get; set; } = 0;
        public int DaysIn30DayMonth { get; set; } = 0;
        public int DaysIn31DayMonth { get; set; } = 0;
        public double NormalHoursWorked { get; set; } = 0;
        public double ActualHoursWorked { get; set; } = 0;
        public double FurloughValue { get; set; } = 0;
        public double FurloughPensionValue { get; set; } = 0;
        public double PartialPayment { get; set; } = 0;
        public double TopUpPayment { get; set; } = 0;
        public bool IsFullPeriod { get; set; }
        public int PeriodNumber { get; set; }
        public bool Week53 { get; set; }

        public double PartTimeFraction
        {
            get
            {
                // Example: normal 37.5 and actual 15 give (37.5 − 15) / 37.5 = 0.6. No actual
                // hours gives 1, and actual hours at or above normal give 0. The division
                // therefore only runs when 0 < actual < normal, which keeps the divisor positive
                // and the result between 0 and 1.
                if (ActualHoursWorked <= 0)
                {
                    return 1;
                }
                else if (ActualHoursWorked >= NormalHoursWorked)
                {
                    return 0;
                }
                else
                {
                    return (NormalHoursWorked - ActualHoursWorked) / NormalHoursWorked;
                }
            }
        }

        public object Clone()
        {
            // Every member is a value type, so the shallow copy shares nothing with the original.
            return this.MemberwiseClone();
        }
    }
}
