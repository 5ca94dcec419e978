/*
 * Precomputes pay periods for the tax year beginning at the given start and for the year after it,
 * at monthly, four-weekly, fortnightly and weekly frequencies, and then answers date lookups
 * against them. The constructor builds the whole table, so every lookup reads fixed lists.
 * FindTaxPeriod returns the period that contains a date, and FindFutureTaxPeriod steps a signed
 * number of periods on from that one. Both return false instead of throwing when nothing matches,
 * and they write the ref parameters only on success.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ImportTimesheets.AppServices.Helpers
{
    public class TaxPeriodCalculator
    {
        /// <summary>
        /// Keyed by frequency, with each list in chronological order, which FindFutureTaxPeriod
        /// relies on when it adds an offset to an index; frequencies other than the four added in
        /// CalculateTaxPeriods are not keys, so the indexer throws KeyNotFoundException outside the
        /// try blocks.
        /// </summary>
        private readonly Dictionary<EmployeePaymentPeriod, List<TaxPeriodEntry>> _taxPeriods;

        private readonly DateTime _startOfTaxYear;

        public TaxPeriodCalculator(DateTime startOfTaxYear)
        {
            _startOfTaxYear = startOfTaxYear;
            _taxPeriods = new Dictionary<EmployeePaymentPeriod, List<TaxPeriodEntry>>();
            CalculateTaxPeriods();
        }

        public bool FindTaxPeriod(EmployeePaymentPeriod frequency, DateTime processDate, ref DateTime startOfPeriod,
            ref DateTime endOfPeriod)
        {
            var result = false;

            var periods = _taxPeriods[frequency];

            try
            {
                // Start is compared with the full process date and End with its date part only, so
                // with midnight boundaries a process date of 15:00 on a period's last day still
                // matches; First throws InvalidOperationException when no period fits, which is
                // caught below and leaves the result false.
                var entry = periods.First(period => period.Start <= processDate && period.End >= processDate.Date);
                startOfPeriod = entry.Start;
                endOfPeriod = entry.End;
                result = true;
            }
            catch (InvalidOperationException)
            {
                //nothing to do, result already set to false
            }

            return result;
        }

        public bool FindFutureTaxPeriod(EmployeePaymentPeriod frequency, DateTime processDate,
            int futureInstanceCount, ref DateTime startOfPeriod, ref DateTime endOfPeriod)
        {
            var result = false;

            var periods = _taxPeriods[frequency];

            try
            {
                //find current period
                var n = -1; //current
                for (var i = 0; i < periods.Count; i++)
                {
                    var period = periods[i];
                    if (period.Start <= processDate && period.End >= processDate.Date)
                    {
                        n = i;
                        break;
                    }
                }

                // The target index must fall inside the list, and a negative count steps
                // backwards: if the date falls in weekly period 3, a count of 2 gives period 5,
                // while a count of -4 gives -1 and returns false.
                if (n != -1 && (n + futureInstanceCount < periods.Count) && (n + futureInstanceCount >= 0))
                {
                    var period = periods[n + futureInstanceCount];
                    startOfPeriod = period.Start;
                    endOfPeriod = period.End;
                    result = true;
                }
            }
            catch (InvalidOperationException)
            {
                //nothing to do, result already set to false
            }

            return result;
        }

        private void CalculateTaxPeriods()
        {
            _taxPeriods.Add(EmployeePaymentPeriod.Monthly, CalculateTaxPeriod(0, 1, 0));
            _taxPeriods.Add(EmployeePaymentPeriod.FourWeekly, CalculateTaxPeriod(0, 0, 28));
            _taxPeriods.Add(EmployeePaymentPeriod.Fortnightly, CalculateTaxPeriod(0, 0, 14));
            _taxPeriods.Add(EmployeePaymentPeriod.Weekly, CalculateTaxPeriod(0, 0, 7));
        }

        /// <summary>
        /// The span is built from whole years, months and days added in that order, and each period
        /// ends one day before the next one starts. For a start of 6 April with 7 days, the periods
        /// are 6–12 April, 13–19 April and so on; in a 365-day year, 52 full weeks leave a 53rd
        /// period that starts and ends on 5 April after clamping.
        /// </summary>
        private List<TaxPeriodEntry> CalculateTaxPeriod(int iYears, int iMonths, int iDays)
        {
            var result = new List<TaxPeriodEntry>();

            var endOfTaxYear = _startOfTaxYear;

            // Runs twice, once for the starting tax year and once for the year after, and restarts
            // each year at its own anniversary so that no period crosses a year boundary.
            while (endOfTaxYear < _startOfTaxYear.AddYears(2))
            {
                var currentPeriod = endOfTaxYear;
                var nextEndOfPeriod = endOfTaxYear.AddYears(1);

                while (currentPeriod < nextEndOfPeriod)
                {
                    //Test if passed end of tax year
                    var tempPeriod = currentPeriod.AddYears(iYears);
                    tempPeriod = tempPeriod.AddMonths(iMonths);
                    var daysToAdd = tempPeriod.AddDays(iDays) - currentPeriod;
                    // Subtracting one day from the span makes End the last day inside the period
                    // rather than the first day of the next; for monthly periods, 6 April gives an
                    // End of 5 May.
                    var onlyDate = currentPeriod.AddTicks(daysToAdd.Subtract(new TimeSpan(1, 0, 0, 0)).Ticks);
                    // A period that would run past the end of the year is cut to end the day
                    // before the next year starts.
                    if (onlyDate >= nextEndOfPeriod)
                    {
                        onlyDate = nextEndOfPeriod.AddDays(-1);
                    }

                    result.Add(new TaxPeriodEntry { Start = currentPeriod, End = onlyDate });
                    // The next period starts a full span after this one, not the day after the
                    // clamped End; this only matters for the last period of a year, which stops
                    // the inner loop.
                    currentPeriod = currentPeriod.AddTicks(daysToAdd.Ticks);
                }

                endOfTaxYear = endOfTaxYear.AddYears(1);
            }

            return result;
        }

        private struct TaxPeriodEntry
        {
            internal DateTime Start;
            internal DateTime End;
        }
    }
}
