/*
 * Works out dates tied to a tax year starting on 6 April: tax-year bounds, tax week and month
 * numbers, the pay reference period holding a date for each earnings frequency, periods a set
 * number of steps away, cyclical re-enrolment windows, and the earliest or latest of several
 * dates. AETaxPeriodCalculator precomputes consecutive periods for eight frequencies across one
 * tax year and the next, and caches one instance per start date. AEDateCalculator's static methods
 * derive the tax-year start from a date, fetch that cached calculator and search its lists. A
 * failed lookup surfaces as false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Calculation
{
    /// <summary>
    /// Pairs a From/To date range with a pension date that is either fixed (PensionDate set,
    /// UseRelativeDate false) or relative (RelativeOffsetInYears plus RelativeOffsetMonths,
    /// UseRelativeDate true, PensionDate null); the constructor chosen decides which.
    /// </summary>
    internal struct StatePensionAgeValue
    {
        internal DateTime? From;
        internal DateTime? To;
        internal DateTime? PensionDate;//value is fixed date

        /// <summary>
        /// Recommendation: Don't use this. It's maintained only for backward compatibility.
        /// Calculations should use the override with added month value.
        /// </summary>
        internal bool UseRelativeDate;
        internal int RelativeOffsetInYears;

        internal int RelativeOffsetMonths;


        /// <summary>
        /// Fixed-date form: clears the relative flag and both offsets so only PensionDate carries
        /// the result.
        /// </summary>
        internal StatePensionAgeValue(DateTime? from, DateTime? to, DateTime? retirement)
        {
            From = from;
            To = to;
            PensionDate = retirement;
            UseRelativeDate = false;
            RelativeOffsetInYears = 0;
            RelativeOffsetMonths = 0;
        }

        /// <summary>
        /// Relative form: offsetMonths defaults to 0, so a caller passing only years gets a
        /// whole-year offset.
        /// </summary>
        internal StatePensionAgeValue(DateTime? from, DateTime? to,  int offset, int offsetMonths = 0)
        {
            From = from;
            To = to;
            UseRelativeDate = true;
            PensionDate = null;
            RelativeOffsetInYears = offset;
            RelativeOffsetMonths = offsetMonths;
        }
    }

    /// <summary>
    /// Holds the period boundaries for one tax-year start; instances come only from GetInstance
    /// because the constructor is private.
    /// </summary>
    public class AETaxPeriodCalculator : IAETaxPeriodCalculator
    {
        private readonly DateTime _startOfTaxYear;

        /// <summary>
        /// Only one instance is created for each tax year, for performance reasons
        /// </summary>        
        public static AETaxPeriodCalculator GetInstance(DateTime startOfTaxYear)
        {
            // Builds the calculator on the first request for a start date and reuses it
            // afterwards, so each distinct start date pays for period generation once; the key is
            // the full DateTime, so a time of day makes a separate entry.
            if (!_calculators.ContainsKey(startOfTaxYear))
            {
                _calculators.Add(startOfTaxYear, new AETaxPeriodCalculator(startOfTaxYear));
            }
            return _calculators.FirstOrDefault(a => a.Key == startOfTaxYear).Value;
        }

        /// <summary>
        /// Shared by every caller in the process and only ever added to, so it grows by one
        /// calculator per distinct tax-year start requested.
        /// </summary>
        private static Dictionary<DateTime, AETaxPeriodCalculator> _calculators = new Dictionary<DateTime, AETaxPeriodCalculator>();

        /// <summary>
        /// One list per frequency, filled in the constructor; each list runs in date order over two
        /// consecutive tax years, which is what lets FindFutureTaxPeriod step across a year end.
        /// </summary>
        private readonly Dictionary<QualifyingEarningsPeriod, List<TaxPeriodEntry>> _taxPeriods = new Dictionary<QualifyingEarningsPeriod, List<TaxPeriodEntry>>();
        /// <summary>
        /// End is inclusive: it is the day before the next period's Start.
        /// </summary>
        private struct TaxPeriodEntry
        {
            internal DateTime Start;
            internal DateTime End;
        }

        private AETaxPeriodCalculator(DateTime startOfTaxYear)
        {
            _startOfTaxYear = startOfTaxYear;
            CalculateTaxPeriods();
        }

        /// <summary>
        /// Sets the refs to the period containing processDate and returns true; when no period
        /// matches it returns false and leaves the refs as the caller set them.
        /// </summary>
        public bool FindTaxPeriod(QualifyingEarningsPeriod frequency, DateTime processDate, ref DateTime startOfPeriod, ref DateTime endOfPeriod)
        {
            var retVal = false;
            // The dictionary indexer sits outside the try, so a frequency other than the eight
            // built in CalculateTaxPeriods throws KeyNotFoundException rather than returning
            // false.
            var tax = _taxPeriods[frequency];
            try
            {
                // Start is compared with the full processDate but End with its date part, so a
                // time of day on a period's last day still matches; First throws when nothing
                // matches, and the catch turns that into false.
                var taxPeriod = tax.First(period => period.Start <= processDate && period.End >= processDate.Date);
                startOfPeriod = taxPeriod.Start;
                endOfPeriod = taxPeriod.End;
                retVal = true;
            }
            catch (InvalidOperationException)
            { }
            return retVal;
        }

        /// <summary>
        /// Find the Start and end date of a Tax Peroid based on the number of tax periods withtin the frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="processDate"></param>
        /// <param name="futureInstanceCount"></param>
        /// <param name="startOfPeriod"></param>
        /// <param name="endOfPeriod"></param>
        /// <returns></returns>
        public bool FindFutureTaxPeriod(QualifyingEarningsPeriod frequency, DateTime processDate, int futureInstanceCount, ref DateTime startOfPeriod, ref DateTime endOfPeriod)
        {
            // Finds the period containing processDate, then returns the one futureInstanceCount
            // entries away in the same frequency list; a negative count walks backwards.
            var retVal = false;
            var tax = _taxPeriods[frequency];

            try
            {
                var taxPeriodIndex = -1;
                for (var i = 0; i < tax.Count; i++)
                {
                    var taxPeriod = tax[i];

                    // Is this the correct tax period
                    if (taxPeriod.Start <= processDate && taxPeriod.End >= processDate.Date)
                    {
                        taxPeriodIndex = i;
                        break;
                    }
                }

                // Was the supplied process date found in any of the tax periods
                if (taxPeriodIndex != -1)
                {
                    // Find the tax period based on the count provided
                    if (taxPeriodIndex + futureInstanceCount < tax.Count && taxPeriodIndex + futureInstanceCount >= 0)
                    {
                        var taxPeriodFuture = tax[taxPeriodIndex + futureInstanceCount];
                        startOfPeriod = taxPeriodFuture.Start;
                        endOfPeriod = taxPeriodFuture.End;
                        retVal = true;
                    }
                }
            }
            catch (InvalidOperationException)
            { }

            return retVal;
        }

        #region Tax Period calculation
        private void CalculateTaxPeriods()
        {
            _taxPeriods.Clear();
            //annual
            _taxPeriods.Add(QualifyingEarningsPeriod.Annual, CalculateTaxPeriod(1, 0, 0));
            //six monthly
            _taxPeriods.Add(QualifyingEarningsPeriod.Biannual, CalculateTaxPeriod(0, 6, 0));
            //four monthly
            _taxPeriods.Add(QualifyingEarningsPeriod.FourMonthly, CalculateTaxPeriod(0, 4, 0));
            //quarterly
            _taxPeriods.Add(QualifyingEarningsPeriod.Quarterly, CalculateTaxPeriod(0, 3, 0));
            //monthly
            _taxPeriods.Add(QualifyingEarningsPeriod.Monthly, CalculateTaxPeriod(0, 1, 0));
            //four weekly
            _taxPeriods.Add(QualifyingEarningsPeriod.FourWeekly, CalculateTaxPeriod(0, 0, 28));
            //fortnightly
            _taxPeriods.Add(QualifyingEarningsPeriod.Fortnightly, CalculateTaxPeriod(0, 0, 14));
            //weekly
            _taxPeriods.Add(QualifyingEarningsPeriod.Weekly, CalculateTaxPeriod(0, 0, 7));                        
        }

        /// <summary>
        /// Generates periods of one step (iYears plus iMonths, then plus iDays) from
        /// _startOfTaxYear for two consecutive tax years, restarting at each anniversary so every
        /// year's first period begins on the start date.
        /// </summary>
        private List<TaxPeriodEntry> CalculateTaxPeriod(int iYears, int iMonths, int iDays)
        {
            var taxPeriods = new List<TaxPeriodEntry>();
            var year = _startOfTaxYear;
            while (year < _startOfTaxYear.AddYears(2))
            {
                var periodStart = year;
                var periodEnd = year.AddYears(1);
                while (periodStart < periodEnd)
                {
                    var newStart = periodStart.AddYears(iYears);
                    newStart = newStart.AddMonths(iMonths);
                    // duration is the step length from this period's start, and the period ends
                    // one day before that point; for a monthly step starting on the 6th, End lands
                    // on the 5th of the next month.
                    var duration = newStart.AddDays(iDays) - periodStart;
                    var newDuration = duration.Subtract(new TimeSpan(1, 0, 0, 0));
                    var newEnd = periodStart.AddTicks(newDuration.Ticks);
                    // The last period of a year is cut to end the day before the anniversary.
                    // Weekly: 52 weeks cover 364 days, so a 365-day tax year gets a 53rd period of
                    // one day and a 366-day year one of two days.
                    if (newEnd >= periodEnd)
                        newEnd = periodEnd.AddDays(-1);
                    taxPeriods.Add(new TaxPeriodEntry { Start = periodStart, End = newEnd });
                    periodStart = periodStart.AddTicks(duration.Ticks);
                }
                year = year.AddYears(1);
            }
            return taxPeriods;
        }
        #endregion
    }

    public static class AEDateCalculator
    {
        #region PRP

        /// <summary>
        /// Returns PayReferencePeriod for a given date
        /// </summary>
        public static DateTime StartDateOfPayReferencePeriod(this DateTime processDate,
                                                             QualifyingEarningsPeriod frequency)
        {
            DateTime startDate, endDate;
            StartAndEndDateOfPayReferencePeriod(processDate, frequency, out startDate, out endDate);
            return startDate;
        }

        /// <summary>
        /// Returns PayReferencePeriod for a given date
        /// </summary>
        public static DateTime EndDateOfPayReferencePeriod(DateTime processDate,
                                                           QualifyingEarningsPeriod frequency)
        {
            DateTime startDate, endDate;
            StartAndEndDateOfPayReferencePeriod(processDate, frequency, out startDate, out endDate);
            return endDate;
        }

        /// <summary>
        /// Gets the start and end date of the pay reference period with regards to the process date
        /// </summary>
        internal static void StartAndEndDateOfPayReferencePeriod(DateTime processDate,
                                                                 QualifyingEarningsPeriod earningsPeriod,
                                                                 out DateTime startOfPRP,
                                                                 out DateTime endOfPRP)
        {
            // The calculator is keyed on the tax year containing processDate, so the date lies in
            // the first year of its lists; both outputs stay DateTime.MinValue when FindTaxPeriod
            // finds nothing.
            var calculator = AETaxPeriodCalculator.GetInstance(GetStartOfTaxYear(processDate));
            startOfPRP = default(DateTime);
            endOfPRP = default(DateTime);
            calculator.FindTaxPeriod(earningsPeriod, processDate, ref startOfPRP, ref endOfPRP);
        }

        /// <summary>
        /// Checks whether dateOne falls inside the pay reference period containing dateTwo,
        /// comparing date parts only; an unfound period, signalled by DateTime.MinValue, gives
        /// false.
        /// </summary>
        public static bool InSamePayReferencePeriod(this DateTime dateOne, DateTime dateTwo, QualifyingEarningsPeriod frequency)
        {
            var startOfPeriod = StartDateOfPayReferencePeriod(dateTwo, frequency);
            var endOfPeriod = EndDateOfPayReferencePeriod(dateTwo, frequency);
            return (startOfPeriod != DateTime.MinValue && endOfPeriod != DateTime.MinValue) && (dateOne.Date >= startOfPeriod.Date && dateOne.Date <= endOfPeriod.Date);
        }
        #endregion

        #region Future Periods

        /// <summary>
        /// Return the Start Date of the future period
        /// </summary>
        public static DateTime StartDateOfFuturePeriod(DateTime processDate, QualifyingEarningsPeriod frequency, int futureInstanceCount)
        {
            // Locates the current pay reference period, then steps futureInstanceCount periods
            // from it; the found start is returned only on success, otherwise DateTime.MinValue.
            var startDate = DateTime.MinValue;
            var endDate = DateTime.MaxValue;
            if (DateOfFuturePeriod(StartDateOfPayReferencePeriod(processDate, frequency), futureInstanceCount, frequency, ref startDate, ref endDate))
                return startDate;

            return DateTime.MinValue;
        }

        /// <summary>
        /// Return the End date of the future period
        /// </summary>
        public static DateTime EndDateOfFuturePeriod(DateTime processDate, QualifyingEarningsPeriod payFrequency, int futureInstanceCount)
        {
            var startDate = DateTime.MinValue;
            var endDate = DateTime.MaxValue;
            if (DateOfFuturePeriod(EndDateOfPayReferencePeriod(processDate, payFrequency), futureInstanceCount, payFrequency, ref startDate, ref endDate))
                return endDate;

            return DateTime.MinValue;
        }

        /// <summary>
        /// Works out the 6 April tax-year start containing dateInTestPeriod as GetStartOfTaxYear
        /// does, without its DateTime.MinValue check; because that calculator's lists span this tax
        /// year and the next, a result lies at most one tax year ahead and never before this year's
        /// first period.
        /// </summary>
        public static bool DateOfFuturePeriod(DateTime dateInTestPeriod, int futureInstanceCount, QualifyingEarningsPeriod frequency, ref DateTime startOfFuturePeriod, ref DateTime endOfFuturePeriod)
        {
            var startOfPeriod = new DateTime(dateInTestPeriod.Year, 4, 6);
            if (dateInTestPeriod.Month < 4)
            {
                startOfPeriod = startOfPeriod.AddYears(-1);
            }
            else
            {
                if (dateInTestPeriod.Month == 4)
                {
                    if (dateInTestPeriod.Day < 6)
                    {
                        startOfPeriod = startOfPeriod.AddYears(-1);
                    }
                }
            }
            var atc = AETaxPeriodCalculator.GetInstance(startOfPeriod);
            return atc.FindFutureTaxPeriod(frequency, dateInTestPeriod, futureInstanceCount, ref startOfFuturePeriod,ref endOfFuturePeriod);
        }
        #endregion

        #region cyclical reenrolment window (CR Window)

        /// <summary>
        /// Method to get cyclical reenrolment start and end dates
        /// </summary>
        public static void GetCyclicalReEnrolmentWindowDates(DateTime? date,
                                                             out DateTime? start,
                                                             out DateTime? end)
        {
            start = null;
            end = null;
            if (date.HasValue)
            {
                DateTime value = date.Value;
                // The window runs from three months before the date to the day before three months
                // after, keeping the time of day: a date on the 15th of month M gives the 15th of
                // M-3 to the 14th of M+3; a null date leaves both null.
                start = value.AddMonths(-3);
                value = date.Value;
                value = value.AddMonths(3);
                end = value.AddDays(-1.0);
            }
        }

        /// <summary>
        /// Method to get cyclical reenrolment info prompt date
        /// </summary>
        public static void GetCyclicalReEnrolmentInfoPromptStart(DateTime? date,
                                                                 short? infoPromptOffset,
                                                                 out DateTime? infoPromptStart)
        {
            infoPromptStart = null;
            if (date.HasValue && infoPromptOffset.HasValue)
            {
                DateTime value = date.Value;
                // Moves back infoPromptOffset months and drops the time of day; a negative offset
                // moves forward, and a null date or offset leaves the result null.
                value = value.AddMonths(infoPromptOffset.Value * -1);
                infoPromptStart = value.Date;
            }
        }
        #endregion

        #region date comparison

        public static DateTime LatestOf(params DateTime?[] dt)
        {
            // Null entries are skipped; an empty array or one holding only nulls gives
            // DateTime.MaxValue, not null as EarliestOf does.
            if (dt.Count() > 0)
            {
                var dateList = new List<DateTime>();
                foreach (var date in dt)
                {
                    if (date.HasValue)
                        dateList.Add(date.Value);
                }
                if (dateList.Count > 0)
                {
                    dateList.Sort();
                    var lastItem = dateList.Last();
                    return lastItem;                    
                }
            }
            return DateTime.MaxValue;
                        
        }

        public static DateTime? EarliestOf(params DateTime?[] dt)
        {
            // Same filtering as LatestOf, but takes the first entry after an ascending sort and
            // returns null when no entry has a value.
            if (dt.Count() > 0)
            {
                var dateList = new List<DateTime>();
                foreach (var date in dt)
                {
                    if (date.HasValue)
                        dateList.Add(date.Value);
                }
                if (dateList.Count > 0)
                {
                    dateList.Sort();
                    var lastItem = dateList.First();
                    return lastItem;
                }
            }
            return null;
        }
        #endregion

        #region tax week & tax period

        public static int TaxWeekAndMonth(DateTime originalDate, out int week, out int month)
        {
            var date = originalDate;
            // Tax month 1 runs from 6 April to 5 May, so days 1 to 5 belong to the previous month:
            // 10 May gives 5-3 = 2; 3 January gives 1-3-1 = -3, plus 12 = 9.
            month = date.Month - 3;
            if (date.Day < 6) month -= 1;
            if (month < 1) month += 12;

            // Dates before 6 April belong to the tax year that began in the previous calendar
            // year, which is also the year returned.
            if (date.Month < 4 || date.Month == 4 && date.Day < 6)
                date = date.AddYears(-1);

            var year = date.Year;

            // The tax year starts on the 6th April which why the start date
            // has the month and day hardcoded.
            date = new DateTime(date.Year, 4, 6);

            // Week 1 covers days 0 to 6 from 6 April: 12 April is 6 days in, week 1; 13 April is 7
            // days in, week 2; the last day of a 365-day tax year is 364 days in, week 53.
            week = (originalDate - date).Days / 7 + 1;
           
            return year;
        }

        #endregion

        #region Earnings Period

        public static QualifyingEarningsPeriod EarningsPeriodFromPaymentPeriod(this EmployeePaymentPeriod paymentPeriod)
        {
            // Payment periods not listed in the switch fall through to Weekly via this initial
            // value.
            var qualifyingEarningsPeriod = QualifyingEarningsPeriod.Weekly;
            switch (paymentPeriod)
            {
                case EmployeePaymentPeriod.FortnightlyB:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Fortnightly;
                    break;
                case EmployeePaymentPeriod.LunarMonthlyA:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.FourWeekly;
                    break;
                case EmployeePaymentPeriod.Monthly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Monthly;
                    break;
                case EmployeePaymentPeriod.Weekly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Weekly;
                    break;
                case EmployeePaymentPeriod.Yearly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Annual;
                    break;
            }
            return qualifyingEarningsPeriod;
        }
        #endregion

        #region branches and start tax period

        public static void GetStartAndEndTaxPeriodDates(AETaxPeriodCalculator taxPeriod, 
                                                        QualifyingEarningsPeriod earningsPeriod, 
                                                        DateTime? processDate, 
                                                        out DateTime startOfPRP, 
                                                        out DateTime endOfPRP)
        {
            startOfPRP = DateTime.MinValue;
            endOfPRP = DateTime.MinValue;
            // processDate must have a value, since Value throws InvalidOperationException on null;
            // the outputs stay DateTime.MinValue if the date lies outside the two tax years the
            // supplied calculator covers.
            taxPeriod.FindTaxPeriod(earningsPeriod, processDate.Value, ref startOfPRP, ref endOfPRP);

        }

        /// <summary>
        /// Gets the date that the specific tax year starts
        /// </summary>
        /// <param name="dateInTaxYear">Any date in the tax year</param>
        /// <returns></returns>
        public static DateTime GetStartOfTaxYear(DateTime dateInTaxYear)
        {            
            if (ValidDate(dateInTaxYear))
            {
                // On or after 6 April gives 6 April of the same year, otherwise of the previous
                // year; 5 April therefore maps back a year.
                return dateInTaxYear.Month > 4 || (dateInTaxYear.Month == 4 && dateInTaxYear.Day >= 6) 
                    ? new DateTime(dateInTaxYear.Year, 4, 6) 
                    : new DateTime(dateInTaxYear.Year - 1, 4, 6);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Gets the date that the specific tax year ends
        /// </summary>
        /// <param name="dateInTaxYear">Any date in the tax year</param>
        public static DateTime GetEndOfTaxYear(DateTime dateInTaxYear)
        {
            if (ValidDate(dateInTaxYear))
            {
                var nextTaxYear = GetStartOfTaxYear(dateInTaxYear);
                nextTaxYear = nextTaxYear.AddYears(1);
                // One year after the start, minus one day, gives the 5 April closing the tax year.
                return nextTaxYear.Subtract(new TimeSpan(1, 0, 0, 0));
            }
            return DateTime.MinValue;
        }

        private static bool ValidDate(DateTime date)
        {
            // DateTime.MinValue is the only value treated as invalid; it also serves as the
            // not-found result elsewhere in this class.
            return (date != DateTime.MinValue);
        }
        #endregion
    }
}
