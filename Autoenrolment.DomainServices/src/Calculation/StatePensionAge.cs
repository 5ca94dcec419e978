/*
 * Works out a retirement date from a date of birth using one of two fixed tables, one for men and
 * one for women. Each table is a list of StatePensionAgeValue rows covering a date-of-birth band,
 * with a null bound meaning the band is open on that side. The two public methods only pick a
 * table and hand it to GetRetirementDate. GetRetirementDate scans the table in list order for the
 * first band that contains the date of birth. It then either adds that row's year and month
 * offsets to the birth date or returns the row's fixed pension date.
 */
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Calculation
{
    #region Data
    /// <summary>
    /// Holds no per-call state: the two tables are built once by static field initialisers and are
    /// only read afterwards, so calls do not depend on one another or on their order.
    /// </summary>
    public static class StatePensionAge
    {
        /// <summary>
        /// Bands run in ascending order, and each From is the day after the previous row's To, so
        /// together they cover every calendar date from the open-ended first row to the open-ended
        /// last row. Rows built with a third DateTime give a fixed pension date; rows built with
        /// two integers are the ones GetRetirementDate resolves relative to the birth date. For
        /// example, a birth date of 1950-06-20 falls in the 1950-06-06 to 1950-07-05 band and gets
        /// 2010-09-06. A new row must keep the bands contiguous and non-overlapping, because lookup
        /// stops at the first match.
        /// </summary>
        private static List<StatePensionAgeValue> femaleSPA = new List<StatePensionAgeValue> 
        {
            new StatePensionAgeValue(null,                new DateTime(1950,4,5),60,0),
            new StatePensionAgeValue(new DateTime(1950,4,6),new DateTime(1950,5,5),new DateTime(2010,5,6)),
            new StatePensionAgeValue(new DateTime(1950,5,6),new DateTime(1950,6,5),new DateTime(2010,7,6)),
            new StatePensionAgeValue(new DateTime(1950,6,6),new DateTime(1950,7,5),new DateTime(2010,9,6)),
            new StatePensionAgeValue(new DateTime(1950,7,6),new DateTime(1950,8,5),new DateTime(2010,11,6)),
            new StatePensionAgeValue(new DateTime(1950,8,6),new DateTime(1950,9,5),new DateTime(2011,1,6)),
            new StatePensionAgeValue(new DateTime(1950,9,6),new DateTime(1950,10,5),new DateTime(2011,3,6)),
            new StatePensionAgeValue(new DateTime(1950,10,6),new DateTime(1950,11,5),new DateTime(2011,5,6)),
            new StatePensionAgeValue(new DateTime(1950,11,6),new DateTime(1950,12,5),new DateTime(2011,7,6)),
            new StatePensionAgeValue(new DateTime(1950,12,6),new DateTime(1951,1,5),new DateTime(2011,9,6)),
            new StatePensionAgeValue(new DateTime(1951,1,6),new DateTime(1951,2,5),new DateTime(2011,11,6)),
            new StatePensionAgeValue(new DateTime(1951,2,6),new DateTime(1951,3,5),new DateTime(2012,1,6)),
            new StatePensionAgeValue(new DateTime(1951,3,6),new DateTime(1951,4,5),new DateTime(2012,3,6)),
            new StatePensionAgeValue(new DateTime(1951,4,6),new DateTime(1951,5,5),new DateTime(2012,5,6)),
            new StatePensionAgeValue(new DateTime(1951,5,6),new DateTime(1951,6,5),new DateTime(2012,7,6)),
            new StatePensionAgeValue(new DateTime(1951,6,6),new DateTime(1951,7,5),new DateTime(2012,9,6)),
            new StatePensionAgeValue(new DateTime(1951,7,6),new DateTime(1951,8,5),new DateTime(2012,11,6)),
            new StatePensionAgeValue(new DateTime(1951,8,6),new DateTime(1951,9,5),new DateTime(2013,1,6)),
            new StatePensionAgeValue(new DateTime(1951,9,6),new DateTime(1951,10,5),new DateTime(2013,3,6)),
            new StatePensionAgeValue(new DateTime(1951,10,6),new DateTime(1951,11,5),new DateTime(2013,5,6)),
            new StatePensionAgeValue(new DateTime(1951,11,6),new DateTime(1951,12,5),new DateTime(2013,7,6)),
            new StatePensionAgeValue(new DateTime(1951,12,6),new DateTime(1952,1,5),new DateTime(2013,9,6)),
            new StatePensionAgeValue(new DateTime(1952,1,6),new DateTime(1952,2,5),new DateTime(2013,11,6)),
            new StatePensionAgeValue(new DateTime(1952,2,6),new DateTime(1952,3,5),new DateTime(2014,1,6)),
            new StatePensionAgeValue(new DateTime(1952,3,6),new DateTime(1952,4,5),new DateTime(2014,3,6)),
            new StatePensionAgeValue(new DateTime(1952,4,6),new DateTime(1952,5,5),new DateTime(2014,5,6)),
            new StatePensionAgeValue(new DateTime(1952,5,6),new DateTime(1952,6,5),new DateTime(2014,7,6)),
            new StatePensionAgeValue(new DateTime(1952,6,6),new DateTime(1952,7,5),new DateTime(2014,9,6)),
            new StatePensionAgeValue(new DateTime(1952,7,6),new DateTime(1952,8,5),new DateTime(2014,11,6)),
            new StatePensionAgeValue(new DateTime(1952,8,6),new DateTime(1952,9,5),new DateTime(2015,1,6)),
            new StatePensionAgeValue(new DateTime(1952,9,6),new DateTime(1952,10,5),new DateTime(2015,3,6)),
            new StatePensionAgeValue(new DateTime(1952,10,6),new DateTime(1952,11,5),new DateTime(2015,5,6)),
            new StatePensionAgeValue(new DateTime(1952,11,6),new DateTime(1952,12,5),new DateTime(2015,7,6)),
            new StatePensionAgeValue(new DateTime(1952,12,6),new DateTime(1953,1,5),new DateTime(2015,9,6)),
            new StatePensionAgeValue(new DateTime(1953,1,6),new DateTime(1953,2,5),new DateTime(2015,11,6)),
            new StatePensionAgeValue(new DateTime(1953,2,6),new DateTime(1953,3,5),new DateTime(2016,1,6)),
            new StatePensionAgeValue(new DateTime(1953,3,6),new DateTime(1953,4,5),new DateTime(2016,3,6)),
            new StatePensionAgeValue(new DateTime(1953,4,6),new DateTime(1953,5,5),new DateTime(2016,7,6)),
            new StatePensionAgeValue(new DateTime(1953,5,6),new DateTime(1953,6,5),new DateTime(2016,11,6)),
            new StatePensionAgeValue(new DateTime(1953,6,6),new DateTime(1953,7,5),new DateTime(2017,3,6)),
            new StatePensionAgeValue(new DateTime(1953,7,6),new DateTime(1953,8,5),new DateTime(2017,7,6)),
            new StatePensionAgeValue(new DateTime(1953,8,6),new DateTime(1953,9,5),new DateTime(2017,11,6)),
            new StatePensionAgeValue(new DateTime(1953,9,6),new DateTime(1953,10,5),new DateTime(2018,3,6)),
            new StatePensionAgeValue(new DateTime(1953,10,6),new DateTime(1953,11,5),new DateTime(2018,7,6)),
            new StatePensionAgeValue(new DateTime(1953,11,6),new DateTime(1953,12,5),new DateTime(2018,11,6)),
            new StatePensionAgeValue(new DateTime(1953,12,6),new DateTime(1954,1,5),new DateTime(2019,3,6)),
            new StatePensionAgeValue(new DateTime(1954,1,6),new DateTime(1954,2,5),new DateTime(2019,5,6)),
            new StatePensionAgeValue(new DateTime(1954,2,6),new DateTime(1954,3,5),new DateTime(2019,7,6)),
            new StatePensionAgeValue(new DateTime(1954,3,6),new DateTime(1954,4,5),new DateTime(2019,9,6)),
            new StatePensionAgeValue(new DateTime(1954,4,6),new DateTime(1954,5,5),new DateTime(2019,11,6)),
            new StatePensionAgeValue(new DateTime(1954,5,6),new DateTime(1954,6,5),new DateTime(2020,1,6)),
            new StatePensionAgeValue(new DateTime(1954,6,6),new DateTime(1954,7,5),new DateTime(2020,3,6)),
            new StatePensionAgeValue(new DateTime(1954,7,6),new DateTime(1954,8,5),new DateTime(2020,5,6)),
            new StatePensionAgeValue(new DateTime(1954,8,6),new DateTime(1954,9,5),new DateTime(2020,7,6)),
            new StatePensionAgeValue(new DateTime(1954,9,6),new DateTime(1954,10,5),new DateTime(2020,9,6)),
            new StatePensionAgeValue(new DateTime(1954,10,6),new DateTime(1960,4,5),66,0),
            new StatePensionAgeValue(new DateTime(1960,4,6),new DateTime(1960,5,5),66,1),
            new StatePensionAgeValue(new DateTime(1960,5,6),new DateTime(1960,6,5),66,2),
            new StatePensionAgeValue(new DateTime(1960,6,6),new DateTime(1960,7,5),66,3),
            new StatePensionAgeValue(new DateTime(1960,7,6),new DateTime(1960,8,5),66,4),
            new StatePensionAgeValue(new DateTime(1960,8,6),new DateTime(1960,9,5),66,5),
            new StatePensionAgeValue(new DateTime(1960,9,6),new DateTime(1960,10,5),66,6),
            new StatePensionAgeValue(new DateTime(1960,10,6),new DateTime(1960,11,5),66,7),
            new StatePensionAgeValue(new DateTime(1960,11,6),new DateTime(1960,12,5),66,8),
            new StatePensionAgeValue(new DateTime(1960,12,6),new DateTime(1961,1,5),66,9),
            new StatePensionAgeValue(new DateTime(1961,1,6),new DateTime(1961,2,5),66,10),
            new StatePensionAgeValue(new DateTime(1961,2,6),new DateTime(1961,3,5),66,11),
            new StatePensionAgeValue(new DateTime(1961,3,6),new DateTime(1977,4,5,0,0,0),67,0),
            new StatePensionAgeValue(new DateTime(1977,4,6),new DateTime(1977,5,5),new DateTime(2044,5,6)),
            new StatePensionAgeValue(new DateTime(1977,5,6),new DateTime(1977,6,5),new DateTime(2044,7,6)),
            new StatePensionAgeValue(new DateTime(1977,6,6),new DateTime(1977,7,5),new DateTime(2044,9,6)),
            new StatePensionAgeValue(new DateTime(1977,7,6),new DateTime(1977,8,5),new DateTime(2044,11,6)),
            new StatePensionAgeValue(new DateTime(1977,8,6),new DateTime(1977,9,5),new DateTime(2045,1,6)),
            new StatePensionAgeValue(new DateTime(1977,9,6),new DateTime(1977,10,5),new DateTime(2045,3,6)),
            new StatePensionAgeValue(new DateTime(1977,10,6),new DateTime(1977,11,5),new DateTime(2045,5,6)),
            new StatePensionAgeValue(new DateTime(1977,11,6),new DateTime(1977,12,5),new DateTime(2045,7,6)),
            new StatePensionAgeValue(new DateTime(1977,12,6),new DateTime(1978,1,5),new DateTime(2045,9,6)),
            new StatePensionAgeValue(new DateTime(1978,1,6),new DateTime(1978,2,5),new DateTime(2045,11,6)),
            new StatePensionAgeValue(new DateTime(1978,2,6),new DateTime(1978,3,5),new DateTime(2046,1,6)),
            new StatePensionAgeValue(new DateTime(1978,3,6),new DateTime(1978,4,5),new DateTime(2046,3,6)),
            new StatePensionAgeValue(new DateTime(1978,4,6),null,68,0)
        };

        /// <summary>
        /// Rows from the band starting 1953-12-06 onward match the female table entry for entry,
        /// and only the earlier rows differ. A change to any of those later bands must therefore be
        /// made in both lists to keep the two tables in step.
        /// </summary>
        private static List<StatePensionAgeValue> maleSPA = new List<StatePensionAgeValue> 
        {
            new StatePensionAgeValue(null,                new DateTime(1953,12,5),65,0),
            new StatePensionAgeValue(new DateTime(1953,12,6),new DateTime(1954,1,5),new DateTime(2019,3,6)),
            new StatePensionAgeValue(new DateTime(1954,1,6),new DateTime(1954,2,5),new DateTime(2019,5,6)),
            new StatePensionAgeValue(new DateTime(1954,2,6),new DateTime(1954,3,5),new DateTime(2019,7,6)),
            new StatePensionAgeValue(new DateTime(1954,3,6),new DateTime(1954,4,5),new DateTime(2019,9,6)),
            new StatePensionAgeValue(new DateTime(1954,4,6),new DateTime(1954,5,5),new DateTime(2019,11,6)),
            new StatePensionAgeValue(new DateTime(1954,5,6),new DateTime(1954,6,5),new DateTime(2020,1,6)),
            new StatePensionAgeValue(new DateTime(1954,6,6),new DateTime(1954,7,5),new DateTime(2020,3,6)),
            new StatePensionAgeValue(new DateTime(1954,7,6),new DateTime(1954,8,5),new DateTime(2020,5,6)),
            new StatePensionAgeValue(new DateTime(1954,8,6),new DateTime(1954,9,5),new DateTime(2020,7,6)),
            new StatePensionAgeValue(new DateTime(1954,9,6),new DateTime(1954,10,5),new DateTime(2020,9,6)),
            new StatePensionAgeValue(new DateTime(1954,10,6),new DateTime(1960,4,5),66,0),
            new StatePensionAgeValue(new DateTime(1960,4,6),new DateTime(1960,5,5),66,1),
            new StatePensionAgeValue(new DateTime(1960,5,6),new DateTime(1960,6,5),66,2),
            new StatePensionAgeValue(new DateTime(1960,6,6),new DateTime(1960,7,5),66,3),
            new StatePensionAgeValue(new DateTime(1960,7,6),new DateTime(1960,8,5),66,4),
            new StatePensionAgeValue(new DateTime(1960,8,6),new DateTime(1960,9,5),66,5),
            new StatePensionAgeValue(new DateTime(1960,9,6),new DateTime(1960,10,5),66,6),
            new StatePensionAgeValue(new DateTime(1960,10,6),new DateTime(1960,11,5),66,7),
            new StatePensionAgeValue(new DateTime(1960,11,6),new DateTime(1960,12,5),66,8),
            new StatePensionAgeValue(new DateTime(1960,12,6),new DateTime(1961,1,5),66,9),
            new StatePensionAgeValue(new DateTime(1961,1,6),new DateTime(1961,2,5),66,10),
            new StatePensionAgeValue(new DateTime(1961,2,6),new DateTime(1961,3,5),66,11),
            new StatePensionAgeValue(new DateTime(1961,3,6),new DateTime(1977,4,5,0,0,0),67,0),
            new StatePensionAgeValue(new DateTime(1977,4,6),new DateTime(1977,5,5),new DateTime(2044,5,6)),
            new StatePensionAgeValue(new DateTime(1977,5,6),new DateTime(1977,6,5),new DateTime(2044,7,6)),
            new StatePensionAgeValue(new DateTime(1977,6,6),new DateTime(1977,7,5),new DateTime(2044,9,6)),
            new StatePensionAgeValue(new DateTime(1977,7,6),new DateTime(1977,8,5),new DateTime(2044,11,6)),
            new StatePensionAgeValue(new DateTime(1977,8,6),new DateTime(1977,9,5),new DateTime(2045,1,6)),
            new StatePensionAgeValue(new DateTime(1977,9,6),new DateTime(1977,10,5),new DateTime(2045,3,6)),
            new StatePensionAgeValue(new DateTime(1977,10,6),new DateTime(1977,11,5),new DateTime(2045,5,6)),
            new StatePensionAgeValue(new DateTime(1977,11,6),new DateTime(1977,12,5),new DateTime(2045,7,6)),
            new StatePensionAgeValue(new DateTime(1977,12,6),new DateTime(1978,1,5),new DateTime(2045,9,6)),
            new StatePensionAgeValue(new DateTime(1978,1,6),new DateTime(1978,2,5),new DateTime(2045,11,6)),
            new StatePensionAgeValue(new DateTime(1978,2,6),new DateTime(1978,3,5),new DateTime(2046,1,6)),
            new StatePensionAgeValue(new DateTime(1978,3,6),new DateTime(1978,4,5),new DateTime(2046,3,6)),
            new StatePensionAgeValue(new DateTime(1978,4,6),null,68,0)
        };

        /// <summary>
        /// Looks up the male table; the result is DateTime.MinValue when no row both covers the
        /// date and yields a date.
        /// </summary>
        public static DateTime GetMaleRetirementDate(DateTime dateOfBirth)
        {
            return GetRetirementDate(maleSPA, dateOfBirth);
        }

        /// <summary>
        /// Same lookup as the male method but against the female table, so the two give different
        /// results only for birth dates whose bands differ between the tables.
        /// </summary>
        public static DateTime GetFemaleRetirementDate(DateTime dateOfBirth)
        {
            return GetRetirementDate(femaleSPA, dateOfBirth);
        }

        /// <summary>
        /// Matches on the first row whose inclusive From to To range contains dateOfBirth. A row
        /// can give its result in two ways: by relative offsets when UseRelativeDate is set,
        /// otherwise by its fixed PensionDate.
        /// </summary>
        private static DateTime GetRetirementDate(List<StatePensionAgeValue> values, DateTime dateOfBirth)
        {
            // List order matters: the loop returns on the first row that produces a date, so if
            // two bands ever overlapped, the earlier row would win.
            foreach (var value in values)
            {
                // A null From leaves the band open below, which is how the first row catches every
                // birth date before its To. A From equal to dateOfBirth passes, so From is
                // inclusive.
                if (value.From.HasValue && value.From.Value > dateOfBirth) continue;
                // A null To leaves the last row open above. To is inclusive because only a
                // strictly earlier To skips the row, so a birth date on the band's last day still
                // matches.
                if (value.To.HasValue && value.To.Value < dateOfBirth) continue;

                // The relative branch is tested first, so a row with UseRelativeDate set uses its
                // offsets even if it also holds a PensionDate.
                if (value.UseRelativeDate)
                {
                    // Years are added before months. AddYears moves 29 February to 28 February in
                    // a non-leap target year. For example, if a row's RelativeOffsetInYears is 66,
                    // a birth date of 1960-02-29 becomes 2026-02-28 here, and the month step then
                    // starts from that day.
                    var dt = dateOfBirth.AddYears(value.RelativeOffsetInYears);
                    // AddMonths keeps the day of month but clamps it to the target month's length.
                    // For example, 1961-03-31 plus 67 years gives 2028-03-31, and adding 1 month
                    // then gives 2028-04-30. With 0 months the date from the year step is returned
                    // unchanged.
                    dt = dt.AddMonths(value.RelativeOffsetMonths);
                    return dt;
                }
                else if (value.PensionDate.HasValue)
                {
                    // Fixed-date rows ignore the exact birth day: everyone born within the band
                    // gets the same date. A matching row that is neither relative nor holds a
                    // PensionDate falls through, and the loop goes on to later rows.
                    return value.PensionDate.Value;
                }
            }
            // Reached when no row both contains the birth date and produces a date. Callers must
            // check for DateTime.MinValue, because the method does not throw in that case.
            return DateTime.MinValue;
        }
    }
    #endregion 
}
