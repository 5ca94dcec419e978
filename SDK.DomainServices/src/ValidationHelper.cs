/*
 * Static payroll helpers in two groups. The first is date arithmetic for a tax year running from 6
 * April to 5 April, with tax weeks, tax months and pay period bounds derived from the year start.
 * The second is format checks for names, codes, identifiers and bank details. Most string checks
 * treat null or empty as valid so optional fields pass, while IsValidNINumber and IsValidSCON
 * reject them. The ECON and SCON checks share a weighted modulus 19 sum whose remainder selects an
 * expected check letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SDK.DomainServices.Interfaces;
using System.Net.Mail;

namespace SDK.DomainServices
{
    public static class ValidationHelper
    {
        #region Public static methods
        
        public static DateTime CalculateTaxYearStartDate(DateTime processDate)
        {
            // Dates before 6 April belong to the tax year that began the previous April. For
            // example, 5 April 2024 gives 6 April 2023, while 6 April 2024 gives itself.
            DateTime taxYearStartDate = new DateTime(processDate.Year, 4, 6);
            if (processDate < taxYearStartDate)
                taxYearStartDate = taxYearStartDate.AddYears(-1);
            return taxYearStartDate;
        }

        public static DateTime CalculateTaxYearEndDate(DateTime processDate)
        {
            DateTime taxYearStartDate = CalculateTaxYearStartDate(processDate);
            // One year after the start, less a day, is 5 April. For example, 1 January 2024 gives
            // 5 April 2024.
            taxYearStartDate = taxYearStartDate.AddYears(1);
            return taxYearStartDate.AddDays(-1);
        }

        public static Int16 CalculateTaxWeek(DateTime processDate, DateTime taxYearStartDate)
        {
            // TotalDays is rounded to the nearest whole number, divided by 7 and then increased by
            // 1, so days 0 to 6 form week 1. For example, 20 April with a start of 6 April is 14
            // days, giving week 3.
            return (Int16)((Convert.ToInt16(processDate.Subtract(taxYearStartDate).TotalDays) / 7) + 1);
        }

        public static Int16 CalculateTaxMonth(DateTime processDate) 
        {
            // Tax months change on the 6th, with April as month 1. For example, 5 April gives
            // 4-3-1 = 0, which wraps to 12, and 10 February gives -1+12 = 11.
            Int16 taxMonth = Convert.ToInt16(processDate.Month - 3);
            if (processDate.Day < 6) 
            {
                -- taxMonth;
            }

            if(taxMonth < 1)
            {
                taxMonth += 12;
            }

            return taxMonth;
        }

        public static Int16 CalculateTaxYear(DateTime taxYearStartDate)
        {
            // The tax year is numbered by the calendar year in which it starts.
            return Convert.ToInt16(taxYearStartDate.Year);
        }

        public static DateTime CalculatePeriodStart(this DateTime processDate, EmployeePaymentPeriod employeePaymentPeriod)
        {
            DateTime periodStart = processDate;
            DateTime taxYearStartDate = ValidationHelper.CalculateTaxYearStartDate(processDate);
            int taxWeek = ValidationHelper.CalculateTaxWeek(processDate, taxYearStartDate);

            switch (employeePaymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    // Week n starts (n-1)*7 days after the tax year start.
                    periodStart = taxYearStartDate.AddDays((taxWeek - 1) * 7);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    // Integer division pairs the weeks: weeks 1 and 2 give offset 0, and weeks 3
                    // and 4 give 14 days.
                    periodStart = taxYearStartDate.AddDays(((taxWeek + 1) / 2 - 1) * 14);
                    break;
                case EmployeePaymentPeriod.Forthly:
                    // Weeks 1 to 4 give offset 0, and weeks 5 to 8 give 28 days.
                    periodStart = taxYearStartDate.AddDays(((taxWeek + 3) / 4 - 1) * 28);
                    break;
                case EmployeePaymentPeriod.Monthly:
                    // Monthly periods ignore the tax week and start on the 6th. A date before the
                    // 6th falls in the previous month's period, so 3 May gives 6 April and 20 May
                    // gives 6 May.
                    if (processDate.Day < 6)
                    {
                        periodStart = processDate.AddMonths(-1);
                    }
                    periodStart = new DateTime(periodStart.Year, periodStart.Month, 6);
                    break;
                case EmployeePaymentPeriod.Annual:
                    periodStart = taxYearStartDate;
                    break;
            }

            // Any other period value returns processDate unchanged.
            return periodStart;
        }

        public static DateTime CalculatePeriodEnd(this DateTime periodStartDate, EmployeePaymentPeriod employeePaymentPeriod)
        {
            DateTime periodEnd = periodStartDate;
            switch (employeePaymentPeriod)
            {
                case EmployeePaymentPeriod.Weekly:
                    periodEnd = periodStartDate.AddDays(7);
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    periodEnd = periodStartDate.AddDays(14);
                    break;
                case EmployeePaymentPeriod.Forthly:
                    periodEnd = periodStartDate.AddDays(28);
                    break;
                case EmployeePaymentPeriod.Monthly:
                    periodEnd = periodStartDate.AddMonths(1);
                    break;
                case EmployeePaymentPeriod.Annual:
                    // The annual end is the 5 April closing the tax year that contains the start,
                    // so 6 April 2023 gives 5 April 2024.
                    periodEnd = CalculateTaxYearEndDate(periodStartDate);
                    break;
            }

            if (employeePaymentPeriod != EmployeePaymentPeriod.Annual)
            {
                // Every other length runs to the day before the next period starts. For example, a
                // weekly start of 6 April ends on 12 April, and a monthly start of 6 May ends on 5
                // June.
                periodEnd = periodEnd.AddDays(-1);
            }

            return periodEnd;
        }


        #region Simple Data validation

        /// <summary>
        /// Null and empty strings pass. char.IsNumber also accepts non-ASCII numeric characters.
        /// </summary>
        public static bool IsNumeric(String value)
        {
            if (value != null)
            {
                foreach (char c in value)
                {
                    if (!char.IsNumber(c))
                        return false;
                }
            }
            return true;
        }

        public static bool IsAlpha(String value)
        {
            if (value != null)
            {
                foreach (char c in value)
                {
                    if (!char.IsLetter(c))
                        return false;
                }
            }
            return true;
        }

        public static bool IsAlphaNumeric(String value)
        {
            if (value != null)
            {
                foreach (char c in value)
                {
                    if (!char.IsLetterOrDigit(c))
                        return false;
                }
            }
            return true;
        }

        public static bool IsValidSunToSatPattern(String value)
        {
            // The pattern has no end anchor, so only the first seven characters must be N or Q.
            return (String.IsNullOrEmpty(value) || Regex.IsMatch(value, @"^[NQ]{7}"));
        }

        public static bool IsValidName(String value)
        {
            // A non-empty name must start with a capital A to Z, followed only by letters, digits,
            // spaces and the listed punctuation.
            return (String.IsNullOrEmpty(value) || Regex.IsMatch(value, @"^[A-Z][0-9A-Za-z \,\.\-\(\)\&\'\/]*$"));
        }

        public static bool IsValidEmail(String value)
        {
            var trimmedEmail = true;
            if (!String.IsNullOrEmpty(value))
            {
                try
                {
                    var addr = new MailAddress(value);
                    trimmedEmail = (addr.Address == value);
                }
                catch
                {
                    trimmedEmail = false;
                }
            }
            return trimmedEmail;
        }

        public static bool IsValidPostCode(String value)
        {
            var result = true;
            
            if (!String.IsNullOrEmpty(value))
            {
                // Spaces are removed first, so SW1A 1AA is tested as SW1A1AA. Lower-case letters
                // fail.
                value = value.Replace(" ", "");
                result = Regex.IsMatch(value, @"^[A-Z]{1,2}[0-9][0-9A-Z]?[ ]*[0-9][A-Z]{2}$");
            }
            return result;
        }

        public static bool IsValidTaxYearEndDate(DateTime value)
        {
            if (value.Day == 5 && value.Month == 4)
                return true;
            return false;
        }

        /// <summary>
        /// See KB801, TaxCode affects gross pay calculations so need to prevent incorrect values
        /// </summary>
        public static bool IsValidTaxCode(String value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                if (value.Equals("NI") || value.Equals("NT"))
                    return true;
                // Allows an optional S or C prefix and then one of: 1 to 6 digits ending in L, M,
                // N, P, T or Y; BR; NT; 0T; D0 to D8; or K with 1 to 6 digits. For example, 1257L
                // and CK475 pass.
                return Regex.IsMatch(value, @"^(([SC]?[1-9][0-9]{0,5}[LMNPTY])|([SC]?BR)|([SC]?NT)|([SC]?0T)|([SC]?D[0-8])|([SC]?[K][1-9][0-9]{0,5}))$");
            }
        //blank tax code should also validate
            return true;
        }

        public static bool IsValidNINumber(string value, DateTime? dateOfBirth, Gender gender)
        {
            if (!IsValidNINumber(value))
            {
                if (dateOfBirth.HasValue)
                {
                    // A value that fails the standard format is still accepted if it equals the
                    // birth date as ddMMyy followed by the first character of the gender's
                    // Description(). For example, 1 March 1990 gives 010390 plus that character.
                    var ninumberCheck = String.Concat(dateOfBirth.Value.Date.ToString("ddMMyy"), gender.Description()[0]);
                    if (String.Equals(value, ninumberCheck))
                        return true;
                }
            }
            else
                return true;
            return false;
        }

        public static bool IsValidNINumber(String value)
        {
            if (value == null)
                return false;
            // Two capitals, six digits and a capital are required. There is no end anchor, so
            // trailing characters are not examined. Null and empty fail.
            if (Regex.IsMatch(value, @"^[A-Z]{2}(\d){6}[A-Z]"))
                return true;
            return false;
        }

        static readonly List<string> niCategories = new List<string>() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "S", "X", "Z", "V", "F_Freeport", "I_Freeport", "L_Freeport", "S_Freeport", "N_Invest", "E_Invest", "K_Invest", "D_Invest" };

        public static bool IsValidNICat(NICategory value)
        {
            // Valid only when the category's Description() text appears in niCategories.
            return niCategories.Contains(value.Description());
        }

        public static bool IsNICContractedOut(NICategory NICat)
        {
            // All single letter categories are contracted out.
            return NICat.Description().Length == 1 && Regex.IsMatch(NICat.Description(), @"^[DEFGIKLS]$");
        }

        public static bool IsValidNICContractedOutFlag(bool NICont, NICategory NICat)
        {
            // The flag is valid when it agrees with the category, so true must pair with a
            // contracted-out category and false with any other.
            return IsNICContractedOut(NICat) == NICont;
        }

        public static bool IsValidSortCode(String value)
        {
            return (String.IsNullOrEmpty(value) || Regex.IsMatch(value, @"^[\d]{2}[-][\d]{2}[-][\d]{2}$"));
        }

        public static bool IsValidBankAccount(String value)
        {
            var result = true;

            if (!String.IsNullOrEmpty(value))
            {
                value = value.Replace(" ", "");
                // After spaces are removed, exactly eight digits are required.
                result = Regex.IsMatch(value, @"^(\d){8}$");
            }
            return result;
        }

        public static bool IsValidECON(String value)
        {
            var valid = false;
            if (String.IsNullOrEmpty(value))
                valid = true;
            else
            {
                // An eight-character value without a leading E gets one, so 3000000E is tested as
                // E3000000E.
                if (value.Length == 8 && value[0] != 'E')
                    value = "E" + value;
                if (Regex.IsMatch(value, @"^E3[0-9]{6}[A-Z]"))
                {
                    // The seven digits after E are weighted with fixed value 37, and the last
                    // character must be the matching letter. For 3000000 the sum is 3*8 = 24, and
                    // (24+37) % 19 = 4 gives E, so E3000000E is valid.
                    valid = IsModulus19CheckLetterValid(Modulus19Check(value.Substring(1, 7), 37), value[value.Length - 1]);
                }
            }
            return valid;
        }

        public static bool IsValidSCON(String value)
        {
            var valid = false;
            // Unlike the ECON check, an empty SCON is invalid.
            if (! String.IsNullOrEmpty(value))
            {
                if (value.Length == 8 && value[0] != 'S')
                    value = "S" + value;

                if (Regex.IsMatch(value, @"^S[012468][0-9]{6}[A-Z]"))
                {
                    // Fixed value 51 is used here. For 0000000 the result is 51 % 19 = 13, which
                    // gives Q, so S0000000Q is valid.
                    valid = IsModulus19CheckLetterValid(Modulus19Check(value.Substring(1, 7), 51), value[value.Length - 1]);
                }
            }
            return valid;
        }

        public static Int32 Modulus19Check(String value, Int32 fixedValue)
        {
            int[] multiplier = { 8, 7, 6, 5, 4, 3, 2 };
            int total = 0;
            // Weights run 8 down to 2, so the value must hold at most seven digits. A non-digit
            // throws FormatException, and an eighth character throws IndexOutOfRangeException.
            for (var i = 0; i < value.Length; i++)
            {
                total += Int32.Parse(value[i].ToString()) * multiplier[i];
            }
            return (total + fixedValue) % 19;
        }

        public static bool IsModulus19CheckLetterValid(Int32 modulus, char letter)
        {
            // Nineteen letters, one for each remainder 0 to 18.
            char[] letters = { 'A', 'B', 'C', 'D', 'E', 'F', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'T', 'W', 'X', 'Y' };
            if (letters[modulus] == letter)
                return true;
            return false;
        }

        /// <summary>
        /// This check is not part of the earlier validation rules but might help to catch some issues, is it too strict ?
        /// </summary>
        public static bool IsValidCSARef(String value)
        {
            if (String.IsNullOrEmpty(value))
                return true;
            // A non-empty reference is valid only when it starts with 50 or 51.
            if (value.StartsWith("50") || value.StartsWith("51"))
                return true;
            return false;
        }

        public static bool IsValidPatternStartDate(DateTime? value)
        {
            // A missing date passes, and a present one must fall on a Sunday.
            if (value.HasValue)
                return (value.Value.DayOfWeek == DayOfWeek.Sunday);
            return true;
        }

        public static DateTime GetValidPatternStartDate(DateTime value)
        {
            DateTime patternStartDate = value;
            // Steps back to the nearest Sunday on or before value. It stops at DateTime.MinValue
            // because AddDays(-1) would throw there.
            while (patternStartDate != DateTime.MinValue && patternStartDate.DayOfWeek != DayOfWeek.Sunday)
            {
                patternStartDate = patternStartDate.AddDays(-1);
            }
            return patternStartDate;
        }

        #endregion

        public static bool IsValidProcessDate(DateTime processDate, DateTime periodStart, DateTime periodEnd)
        {
            // Both bounds are inclusive, so a date equal to periodStart or periodEnd is valid.
            if (processDate < periodStart || processDate > periodEnd)
                return false;

            return true;
        }

        #endregion
    }
}
