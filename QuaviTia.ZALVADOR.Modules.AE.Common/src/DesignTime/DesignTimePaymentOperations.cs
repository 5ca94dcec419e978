/*
 * Supplies payment dates worked out from the machine clock: the process date is ten days from now
 * and the year-end date is today.
 */
using System;
using System.Globalization;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimePaymentOperations : IPaymentOperations
    {
        public IResult<DateTime?> GetProcessDate()
        {
            return new DesignTimeResult<DateTime?> { Data = DateTime.Now.AddDays(10) };
        }

        /// <summary>
        /// Moves the given date 15 days forward and reports that date's month, year and week
        /// number. Weeks start on Monday, and week 1 is the week holding the first day of the year,
        /// so a date in the last fortnight of December can come back as week 1 of the next year.
        /// </summary>
        public IResult<TaxDateDTO> TaxDate(DateTime dateTime)
        {
            var date = dateTime.AddDays(15);
            var cal = new GregorianCalendar(GregorianCalendarTypes.Localized);
            var weekNumer = cal.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Monday);

            return new DesignTimeResult<TaxDateDTO>() { Data = new TaxDateDTO() { Month = date.Month, Week = weekNumer, Year = date.Year } };
        }

        public IResult<DateTime?> GetYearEndDate()
        {
            return new DesignTimeResult<DateTime?> { Data = DateTime.Today };
        }
    }
}
