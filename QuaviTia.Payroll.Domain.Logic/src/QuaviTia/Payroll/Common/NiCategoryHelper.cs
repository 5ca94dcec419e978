/*
 * Decides whether a National Insurance category letter fits a person's age, apprenticeship and
 * state pension status on a given processing date. IsValidForAge runs a fixed series of checks,
 * and any one of them can return false at once. The checks cover under 16, 16 to 20, 21 and over,
 * an active apprenticeship, reaching state pension age, and the reduced-rate date of birth.
 * StatutoryRetirementAgeHelper supplies the pension date for the retirement check. It looks up
 * banded tables keyed on date of birth, one for female and one for every other gender value, and
 * holds no state beyond those read-only tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Common
{
    public static class NiCategoryHelper
    {
        /// <summary>
        /// The checks compare this with &gt;=, so a processing date of exactly 6 April 2022 already
        /// accepts category S for retired workers.
        /// </summary>
        private static readonly DateTime StartOf2022TaxYear = new DateTime(2022, 4, 6);
        /// <summary>
        /// Like the 2022 boundary, this is inclusive: category K is accepted for retired workers
        /// from 6 April 2024 onward.
        /// </summary>
        private static readonly DateTime StartOf2024TaxYear = new DateTime(2024, 4, 6);
        /// <summary>
        /// The time of 23:59:59 means a birth at any time on 5 April 1961 still counts as on or
        /// before the cut-off. A birth on 6 April 1961 does not.
        /// </summary>
        public static readonly DateTime ReducedRateLatestDateOfBirth = new DateTime(1961, 4, 5, 23, 59, 59);
        /// <summary>
        /// Only these categories are subject to the date-of-birth cut-off check at the end of
        /// IsValidForAge.
        /// </summary>
        public static readonly NiCategory[] ReducedRateCategories = new[]
            { NiCategory.B, NiCategory.E };

        /// <summary>
        /// Runs each age rule in turn against processDate and returns false at the first rule the
        /// category breaks. It returns true only when every rule passes. Example: born 10 May 2008,
        /// processed 1 June 2024, not an apprentice. Turning 16 on 10 May 2024 puts this person in
        /// the 16 to 20 band, so only M or Z pass. H fails the apprentice rule. The pension date is
        /// decades away, so M returns true.
        /// </summary>
        public static bool IsValidForAge(this NiCategory category, DateTime dateOfBirth, Gender gender, Apprenticeship apprentice, DateTime processDate)
        {
            // DateTime.AddYears moves 29 February to 28 February in a non-leap target year. So
            // someone born 29 Feb 2004 reaches 16 on 28 Feb 2020 for these checks.
            var sixteenAgeDate = dateOfBirth.AddYears(16);
            var twentyOneAgeDate = dateOfBirth.AddYears(21);
            var twentyFiveAgeDate = dateOfBirth.AddYears(25);
            // Only Gender.Female selects the female table. Every other gender value uses the male
            // table.
            var retirementDateForSex = StatutoryRetirementAgeHelper.GetRetirementDate(gender == Gender.Female, dateOfBirth);

            // not yet 16
            if (sixteenAgeDate > processDate && 
                category != NiCategory.X)
            {
                // Before the 16th birthday, X is the only category that can pass.
                return false;
            }

            // 16 to 20
            if (sixteenAgeDate <= processDate && 
                twentyOneAgeDate > processDate &&
                !IsApprentice(apprentice, processDate) &&
                category != NiCategory.M && 
                category != NiCategory.Z)
            {
                // From 16 up to the day before the 21st birthday, a person who is not an active
                // apprentice can only hold M or Z; X is rejected here too. Active apprentices skip
                // this rule and are held to the apprentice rule below instead.
                return false;
            }

            // 21+
            if (twentyOneAgeDate <= processDate)
            {
                // On or after the 21st birthday, M and Z are always rejected, whatever the
                // apprenticeship.
                if (category == NiCategory.M ||
                    category == NiCategory.Z)
                {
                    return false;
                }
            }

            // apprentice
            if (sixteenAgeDate <= processDate && 
                twentyFiveAgeDate > processDate && 
                IsApprentice(apprentice, processDate))
            {
                // An active apprentice aged 16 to 24 on the processing date must hold H. This
                // overrides the M/Z allowance of the 16 to 20 band.
                if (category != NiCategory.H)
                {
                    return false;
                }
            }
            else
            {
                // H is rejected for anyone outside the apprentice case. That includes apprentices
                // under 16 or aged 25 and over, and anyone whose apprenticeship has not started or
                // has ended.
                if (category == NiCategory.H)
                {
                    return false;
                }
            }

            // retired
            if (retirementDateForSex <= processDate)
            {
                // 6th April 2022 onwards then under 21s on retirement must be Category S (12)
                bool constraint2022 = (processDate >= StartOf2022TaxYear && category == NiCategory.S);

                // 6th April 2024 onwards then under 21s on retirement must be Category K (25)
                bool constraints2024 = (processDate >= StartOf2024TaxYear && category == NiCategory.K);

                // env agency must be Category C (2), 2022 or 2024 constraints
                if (category != NiCategory.C &&
                    constraint2022 == false &&
                    constraints2024 == false
                )
                {
                    // Once the pension date has been reached, C always passes. S passes only from
                    // 6 April 2022 and K only from 6 April 2024, and every other category fails.
                    // Example: a retired worker on category K processed on 1 May 2023 fails, since
                    // K is not yet allowed and K is neither C nor S.
                    return false;
                }
            }

            // before 6/4/61 total
            if (ReducedRateCategories.Contains(category) && dateOfBirth > ReducedRateLatestDateOfBirth)
            {
                // B and E pass only for people born on or before the cut-off. Example: born 6
                // April 1961, category B returns false.
                return false;
            }

            // age checks all passed
            return true;
        }


        /// <summary>
        /// Treats an apprenticeship as active when the processing date falls within its start and
        /// end dates, both inclusive. A missing start or end date leaves that side open.
        /// </summary>
        private static bool IsApprentice(Apprenticeship apprentice, DateTime processDate)
        {
            if (apprentice == null)
            {
                return false;
            }
            // A start date equal to the processing date is still active. Only a start strictly
            // after the processing date fails.
            if (apprentice.StartDate != null && apprentice.StartDate > processDate)
            {
                return false;
            }
            // An end date equal to the processing date is still active. Only an end strictly
            // before the processing date fails.
            if (apprentice.EndDate != null && apprentice.EndDate < processDate)
            {
                return false;
            }

            // Reached when both dates are null, or both bounds hold. An apprenticeship with no
            // dates at all therefore always counts as active.
            return true;
        }
    }


    /// <summary>
    /// See https://www.gov.uk/state-pension-age for the current load of tables
    /// </summary>
    public static class StatutoryRetirementAgeHelper
    {
        /// <summary>
        /// One row of a pension-age table. It covers births from From to To, inclusive, and gives
        /// either a fixed pension date or an age offset added to the date of birth.
        /// </summary>
        private struct RetirementAgeBand
        {
            /// <summary>
            /// Builds a fixed-date band: the pension date is the same for everyone born in the
            /// range, and the offsets stay zero.
            /// </summary>
            public RetirementAgeBand(DateTime from, DateTime to, DateTime retirement)
            {
                From = from;
                To = to;
                PensionDate = retirement;
                RelativeOffsetInYears = 0;
                RelativeOffsetMonths = 0;
                UseRelativeDate = false;
            }

            /// <summary>
            /// Builds an age-based band: the pension date is the date of birth plus offsetYears and
            /// offsetMonths. PensionDate is left at DateTime.MinValue and is never read for these
            /// bands.
            /// </summary>
            public RetirementAgeBand(DateTime from, DateTime to, int offsetYears, int offsetMonths = 0)
            {
                From = from;
                To = to;
                PensionDate = DateTime.MinValue;
                RelativeOffsetInYears = offsetYears;
                RelativeOffsetMonths = offsetMonths;
                UseRelativeDate = true;
            }

            /// <summary>
            /// DateTime.MinValue here means no lower bound. The first row of each table uses this
            /// to catch every earlier birth.
            /// </summary>
            public DateTime From { get; }
            /// <summary>
            /// DateTime.MinValue here means no upper bound. The last row of each table uses this,
            /// so births from 6 April 1978 onward all get age 68.
            /// </summary>
            public DateTime To { get; }
            public DateTime PensionDate { get; }

            /// <summary>
            /// Selects which of the two constructors' values GetRetirementDate reads: the offsets
            /// when true, PensionDate when false.
            /// </summary>
            public bool UseRelativeDate { get; }
            public int RelativeOffsetInYears { get; }
            public int RelativeOffsetMonths { get; }
        }


        /// <summary>
        /// Rows are in ascending date-of-birth order, and GetRetirementDate stops at the first
        /// matching row. Births up to 5 April 1950 get age 60. From births on 6 December 1953
        /// onward, the rows match the male table one for one.
        /// </summary>
        private static readonly RetirementAgeBand[] FemaleStatePensionAges =
        {
            // orig 10/9/14 (below)
            new RetirementAgeBand(DateTime.MinValue, new DateTime(1950, 04, 05), 60, 0), // for back compatability
            new RetirementAgeBand(new DateTime(1950, 04, 06), new DateTime(1950, 05, 05), new DateTime(2010, 05, 06)), // 60 and 1 month
            new RetirementAgeBand(new DateTime(1950, 05, 06), new DateTime(1950, 06, 05), new DateTime(2010, 07, 06)),
            new RetirementAgeBand(new DateTime(1950, 06, 06), new DateTime(1950, 07, 05), new DateTime(2010, 09, 06)),
            new RetirementAgeBand(new DateTime(1950, 07, 06), new DateTime(1950, 08, 05), new DateTime(2010, 11, 06)),
            new RetirementAgeBand(new DateTime(1950, 08, 06), new DateTime(1950, 09, 05), new DateTime(2011, 01, 06)),
            new RetirementAgeBand(new DateTime(1950, 09, 06), new DateTime(1950, 10, 05), new DateTime(2011, 03, 06)),
            new RetirementAgeBand(new DateTime(1950, 10, 06), new DateTime(1950, 11, 05), new DateTime(2011, 05, 06)),
            new RetirementAgeBand(new DateTime(1950, 11, 06), new DateTime(1950, 12, 05), new DateTime(2011, 07, 06)),
            new RetirementAgeBand(new DateTime(1950, 12, 06), new DateTime(1951, 01, 05), new DateTime(2011, 09, 06)),
            new RetirementAgeBand(new DateTime(1951, 01, 06), new DateTime(1951, 02, 05), new DateTime(2011, 11, 06)),
            new RetirementAgeBand(new DateTime(1951, 02, 06), new DateTime(1951, 03, 05), new DateTime(2012, 01, 06)),
            new RetirementAgeBand(new DateTime(1951, 03, 06), new DateTime(1951, 04, 05), new DateTime(2012, 03, 06)),
            new RetirementAgeBand(new DateTime(1951, 04, 06), new DateTime(1951, 05, 05), new DateTime(2012, 05, 06)),
            new RetirementAgeBand(new DateTime(1951, 05, 06), new DateTime(1951, 06, 05), new DateTime(2012, 07, 06)),
            new RetirementAgeBand(new DateTime(1951, 06, 06), new DateTime(1951, 07, 05), new DateTime(2012, 09, 06)),
            new RetirementAgeBand(new DateTime(1951, 07, 06), new DateTime(1951, 08, 05), new DateTime(2012, 11, 06)),
            new RetirementAgeBand(new DateTime(1951, 08, 06), new DateTime(1951, 09, 05), new DateTime(2013, 01, 06)),
            new RetirementAgeBand(new DateTime(1951, 09, 06), new DateTime(1951, 10, 05), new DateTime(2013, 03, 06)),
            new RetirementAgeBand(new DateTime(1951, 10, 06), new DateTime(1951, 11, 05), new DateTime(2013, 05, 06)),
            new RetirementAgeBand(new DateTime(1951, 11, 06), new DateTime(1951, 12, 05), new DateTime(2013, 07, 06)),
            new RetirementAgeBand(new DateTime(1951, 12, 06), new DateTime(1952, 01, 05), new DateTime(2013, 09, 06)),
            new RetirementAgeBand(new DateTime(1952, 01, 06), new DateTime(1952, 02, 05), new DateTime(2013, 11, 06)),
            new RetirementAgeBand(new DateTime(1952, 02, 06), new DateTime(1952, 03, 05), new DateTime(2014, 01, 06)),
            new RetirementAgeBand(new DateTime(1952, 03, 06), new DateTime(1952, 04, 05), new DateTime(2014, 03, 06)),
            new RetirementAgeBand(new DateTime(1952, 04, 06), new DateTime(1952, 05, 05), new DateTime(2014, 05, 06)),
            new RetirementAgeBand(new DateTime(1952, 05, 06), new DateTime(1952, 06, 05), new DateTime(2014, 07, 06)),
            new RetirementAgeBand(new DateTime(1952, 06, 06), new DateTime(1952, 07, 05), new DateTime(2014, 09, 06)),
            new RetirementAgeBand(new DateTime(1952, 07, 06), new DateTime(1952, 08, 05), new DateTime(2014, 11, 06)),
            new RetirementAgeBand(new DateTime(1952, 08, 06), new DateTime(1952, 09, 05), new DateTime(2015, 01, 06)),
            new RetirementAgeBand(new DateTime(1952, 09, 06), new DateTime(1952, 10, 05), new DateTime(2015, 03, 06)),
            new RetirementAgeBand(new DateTime(1952, 10, 06), new DateTime(1952, 11, 05), new DateTime(2015, 05, 06)),
            new RetirementAgeBand(new DateTime(1952, 11, 06), new DateTime(1952, 12, 05), new DateTime(2015, 07, 06)),
            new RetirementAgeBand(new DateTime(1952, 12, 06), new DateTime(1953, 01, 05), new DateTime(2015, 09, 06)),
            new RetirementAgeBand(new DateTime(1953, 01, 06), new DateTime(1953, 02, 05), new DateTime(2015, 11, 06)),
            new RetirementAgeBand(new DateTime(1953, 02, 06), new DateTime(1953, 03, 05), new DateTime(2016, 01, 06)),
            new RetirementAgeBand(new DateTime(1953, 03, 06), new DateTime(1953, 04, 05), new DateTime(2016, 03, 06)),
            new RetirementAgeBand(new DateTime(1953, 04, 06), new DateTime(1953, 05, 05), new DateTime(2016, 07, 06)),
            new RetirementAgeBand(new DateTime(1953, 05, 06), new DateTime(1953, 06, 05), new DateTime(2016, 11, 06)),
            new RetirementAgeBand(new DateTime(1953, 06, 06), new DateTime(1953, 07, 05), new DateTime(2017, 03, 06)),
            new RetirementAgeBand(new DateTime(1953, 07, 06), new DateTime(1953, 08, 05), new DateTime(2017, 07, 06)),
            new RetirementAgeBand(new DateTime(1953, 08, 06), new DateTime(1953, 09, 05), new DateTime(2017, 11, 06)),
            new RetirementAgeBand(new DateTime(1953, 09, 06), new DateTime(1953, 10, 05), new DateTime(2018, 03, 06)),
            new RetirementAgeBand(new DateTime(1953, 10, 06), new DateTime(1953, 11, 05), new DateTime(2018, 07, 06)),
            new RetirementAgeBand(new DateTime(1953, 11, 06), new DateTime(1953, 12, 05), new DateTime(2018, 11, 06)),
            new RetirementAgeBand(new DateTime(1953, 12, 06), new DateTime(1954, 01, 05), new DateTime(2019, 03, 06)),
            new RetirementAgeBand(new DateTime(1954, 01, 06), new DateTime(1954, 02, 05), new DateTime(2019, 05, 06)),
            new RetirementAgeBand(new DateTime(1954, 02, 06), new DateTime(1954, 03, 05), new DateTime(2019, 07, 06)),
            new RetirementAgeBand(new DateTime(1954, 03, 06), new DateTime(1954, 04, 05), new DateTime(2019, 09, 06)),
            new RetirementAgeBand(new DateTime(1954, 04, 06), new DateTime(1954, 05, 05), new DateTime(2019, 11, 06)),
            new RetirementAgeBand(new DateTime(1954, 05, 06), new DateTime(1954, 06, 05), new DateTime(2020, 01, 06)),
            new RetirementAgeBand(new DateTime(1954, 06, 06), new DateTime(1954, 07, 05), new DateTime(2020, 03, 06)),
            new RetirementAgeBand(new DateTime(1954, 07, 06), new DateTime(1954, 08, 05), new DateTime(2020, 05, 06)),
            new RetirementAgeBand(new DateTime(1954, 08, 06), new DateTime(1954, 09, 05), new DateTime(2020, 07, 06)),
            new RetirementAgeBand(new DateTime(1954, 09, 06), new DateTime(1954, 10, 05), new DateTime(2020, 09, 06)),
            new RetirementAgeBand(new DateTime(1954, 10, 06), new DateTime(1960, 04, 05), 66, 0),
            new RetirementAgeBand(new DateTime(1960, 04, 06), new DateTime(1960, 05, 05), 66, 1),
            new RetirementAgeBand(new DateTime(1960, 05, 06), new DateTime(1960, 06, 05), 66, 2),
            new RetirementAgeBand(new DateTime(1960, 06, 06), new DateTime(1960, 07, 05), 66, 3),
            new RetirementAgeBand(new DateTime(1960, 07, 06), new DateTime(1960, 08, 05), 66, 4),
            new RetirementAgeBand(new DateTime(1960, 08, 06), new DateTime(1960, 09, 05), 66, 5),
            new RetirementAgeBand(new DateTime(1960, 09, 06), new DateTime(1960, 10, 05), 66, 6),
            new RetirementAgeBand(new DateTime(1960, 10, 06), new DateTime(1960, 11, 05), 66, 7),
            new RetirementAgeBand(new DateTime(1960, 11, 06), new DateTime(1960, 12, 05), 66, 8),
            new RetirementAgeBand(new DateTime(1960, 12, 06), new DateTime(1961, 01, 05), 66, 9),
            new RetirementAgeBand(new DateTime(1961, 01, 06), new DateTime(1961, 02, 05), 66, 10),
            new RetirementAgeBand(new DateTime(1961, 02, 06), new DateTime(1961, 03, 05), 66, 11),
            new RetirementAgeBand(new DateTime(1961, 03, 06), new DateTime(1977, 04, 05), 67, 0),
            new RetirementAgeBand(new DateTime(1977, 04, 06), new DateTime(1977, 05, 05), new DateTime(2044, 05, 06)), // 67 and 1 month
            new RetirementAgeBand(new DateTime(1977, 05, 06), new DateTime(1977, 06, 05), new DateTime(2044, 07, 06)),
            new RetirementAgeBand(new DateTime(1977, 06, 06), new DateTime(1977, 07, 05), new DateTime(2044, 09, 06)),
            new RetirementAgeBand(new DateTime(1977, 07, 06), new DateTime(1977, 08, 05), new DateTime(2044, 11, 06)),
            new RetirementAgeBand(new DateTime(1977, 08, 06), new DateTime(1977, 09, 05), new DateTime(2045, 01, 06)),
            new RetirementAgeBand(new DateTime(1977, 09, 06), new DateTime(1977, 10, 05), new DateTime(2045, 03, 06)),
            new RetirementAgeBand(new DateTime(1977, 10, 06), new DateTime(1977, 11, 05), new DateTime(2045, 05, 06)),
            new RetirementAgeBand(new DateTime(1977, 11, 06), new DateTime(1977, 12, 05), new DateTime(2045, 07, 06)),
            new RetirementAgeBand(new DateTime(1977, 12, 06), new DateTime(1978, 01, 05), new DateTime(2045, 09, 06)),
            new RetirementAgeBand(new DateTime(1978, 01, 06), new DateTime(1978, 02, 05), new DateTime(2045, 11, 06)),
            new RetirementAgeBand(new DateTime(1978, 02, 06), new DateTime(1978, 03, 05), new DateTime(2046, 01, 06)),
            new RetirementAgeBand(new DateTime(1978, 03, 06), new DateTime(1978, 04, 05), new DateTime(2046, 03, 06)),
            new RetirementAgeBand(new DateTime(1978, 04, 06), DateTime.MinValue,          68, 0),

        };

        /// <summary>
        /// Same layout as the female table. Births up to 5 December 1953 get age 65, and later rows
        /// step through fixed dates and then ages 66, 67 and 68.
        /// </summary>
        private static readonly RetirementAgeBand[] MaleStatePensionAges =
        {
            // orig 10/9/14
            new RetirementAgeBand(DateTime.MinValue, new DateTime(1953, 12, 05), 65, 0), // for back compatability
            new RetirementAgeBand(new DateTime(1953, 12, 06), new DateTime(1954, 01, 05), new DateTime(2019, 03, 06)),
            new RetirementAgeBand(new DateTime(1954, 01, 06), new DateTime(1954, 02, 05), new DateTime(2019, 05, 06)),
            new RetirementAgeBand(new DateTime(1954, 02, 06), new DateTime(1954, 03, 05), new DateTime(2019, 07, 06)),
            new RetirementAgeBand(new DateTime(1954, 03, 06), new DateTime(1954, 04, 05), new DateTime(2019, 09, 06)),
            new RetirementAgeBand(new DateTime(1954, 04, 06), new DateTime(1954, 05, 05), new DateTime(2019, 11, 06)),
            new RetirementAgeBand(new DateTime(1954, 05, 06), new DateTime(1954, 06, 05), new DateTime(2020, 01, 06)),
            new RetirementAgeBand(new DateTime(1954, 06, 06), new DateTime(1954, 07, 05), new DateTime(2020, 03, 06)),
            new RetirementAgeBand(new DateTime(1954, 07, 06), new DateTime(1954, 08, 05), new DateTime(2020, 05, 06)),
            new RetirementAgeBand(new DateTime(1954, 08, 06), new DateTime(1954, 09, 05), new DateTime(2020, 07, 06)),
            new RetirementAgeBand(new DateTime(1954, 09, 06), new DateTime(1954, 10, 05), new DateTime(2020, 09, 06)),
            new RetirementAgeBand(new DateTime(1954, 10, 06), new DateTime(1960, 04, 05), 66, 0),
            new RetirementAgeBand(new DateTime(1960, 04, 06), new DateTime(1960, 05, 05), 66, 1),
            new RetirementAgeBand(new DateTime(1960, 05, 06), new DateTime(1960, 06, 05), 66, 2),
            new RetirementAgeBand(new DateTime(1960, 06, 06), new DateTime(1960, 07, 05), 66, 3),
            new RetirementAgeBand(new DateTime(1960, 07, 06), new DateTime(1960, 08, 05), 66, 4),
            new RetirementAgeBand(new DateTime(1960, 08, 06), new DateTime(1960, 09, 05), 66, 5),
            new RetirementAgeBand(new DateTime(1960, 09, 06), new DateTime(1960, 10, 05), 66, 6),
            new RetirementAgeBand(new DateTime(1960, 10, 06), new DateTime(1960, 11, 05), 66, 7),
            new RetirementAgeBand(new DateTime(1960, 11, 06), new DateTime(1960, 12, 05), 66, 8),
            new RetirementAgeBand(new DateTime(1960, 12, 06), new DateTime(1961, 01, 05), 66, 9),
            new RetirementAgeBand(new DateTime(1961, 01, 06), new DateTime(1961, 02, 05), 66, 10),
            new RetirementAgeBand(new DateTime(1961, 02, 06), new DateTime(1961, 03, 05), 66, 11),
            new RetirementAgeBand(new DateTime(1961, 03, 06), new DateTime(1977, 04, 05, 0, 0, 0), 67, 0),
            new RetirementAgeBand(new DateTime(1977, 04, 06), new DateTime(1977, 05, 05), new DateTime(2044, 05, 06)), // 67 and 1 month
            new RetirementAgeBand(new DateTime(1977, 05, 06), new DateTime(1977, 06, 05), new DateTime(2044, 07, 06)),
            new RetirementAgeBand(new DateTime(1977, 06, 06), new DateTime(1977, 07, 05), new DateTime(2044, 09, 06)),
            new RetirementAgeBand(new DateTime(1977, 07, 06), new DateTime(1977, 08, 05), new DateTime(2044, 11, 06)),
            new RetirementAgeBand(new DateTime(1977, 08, 06), new DateTime(1977, 09, 05), new DateTime(2045, 01, 06)),
            new RetirementAgeBand(new DateTime(1977, 09, 06), new DateTime(1977, 10, 05), new DateTime(2045, 03, 06)),
            new RetirementAgeBand(new DateTime(1977, 10, 06), new DateTime(1977, 11, 05), new DateTime(2045, 05, 06)),
            new RetirementAgeBand(new DateTime(1977, 11, 06), new DateTime(1977, 12, 05), new DateTime(2045, 07, 06)),
            new RetirementAgeBand(new DateTime(1977, 12, 06), new DateTime(1978, 01, 05), new DateTime(2045, 09, 06)),
            new RetirementAgeBand(new DateTime(1978, 01, 06), new DateTime(1978, 02, 05), new DateTime(2045, 11, 06)),
            new RetirementAgeBand(new DateTime(1978, 02, 06), new DateTime(1978, 03, 05), new DateTime(2046, 01, 06)),
            new RetirementAgeBand(new DateTime(1978, 03, 06), new DateTime(1978, 04, 05), new DateTime(2046, 03, 06)),
            new RetirementAgeBand(new DateTime(1978, 04, 06), DateTime.MinValue, 68, 0),
        };
        // see UC896869.2020.09.14. for 70 col used below
        public static DateTime GetRetirementDate(bool isFemale, DateTime dateOfBirth)
        {
            // Stays DateTime.MinValue if no band matches. IsValidForAge then sees a pension date
            // that has already passed.
            var retirementDate = DateTime.MinValue;
            List<RetirementAgeBand> retirementAgeBand;

            if (isFemale)
            {
                retirementAgeBand = FemaleStatePensionAges.ToList();
            }
            else
            {
                retirementAgeBand = MaleStatePensionAges.ToList();
            }

            // Scans the rows in order and takes the first whose range contains the date of birth.
            // Rows must therefore not overlap, or an earlier row would hide a later one.
            foreach (var entry in retirementAgeBand)
            {
                // A MinValue bound is treated as open, not as a real date. Without this test, the
                // open upper bound of the last row would match no one.
                bool inFrom = ((entry.From == DateTime.MinValue) || (dateOfBirth >= entry.From));
                bool inTo = ((entry.To == DateTime.MinValue) || (dateOfBirth <= entry.To));

                if (inFrom && inTo)
                {
                    if (entry.UseRelativeDate)
                    {
                        // Years are added before months. Example: born 20 July 1960 falls in the
                        // 66 years 4 months band, so 20 July 2026 plus 4 months gives 20 November
                        // 2026.
                        retirementDate = dateOfBirth;
                        retirementDate = retirementDate.AddYears(entry.RelativeOffsetInYears);
                        retirementDate = retirementDate.AddMonths(entry.RelativeOffsetMonths);
                    }
                    else
                    {
                        // Example: a woman born 10 January 1952 falls in the 6 January to 5
                        // February 1952 row and gets 6 November 2013, whatever her exact day of
                        // birth in that range.
                        retirementDate = entry.PensionDate;
                    }
                    // Stops at the first match, so later rows are never consulted for this date of
                    // birth.
                    break;
                }
            }
            return retirementDate;
        }
    }
}
