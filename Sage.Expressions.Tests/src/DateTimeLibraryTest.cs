/*
 * Checks the date and time functions and operators of the expression language end to end. Each
 * test builds an expression string, parses it with ExpressionLibrary.Parse, evaluates it against a
 * fresh ExpressionEnvironment and unboxes the result to the type it expects. Most expected values
 * come from the matching System.DateTime or TimeSpan members, so the tests tie the library to .NET
 * behaviour. Clock functions are checked by bracketing instead. The unboxing casts also fix each
 * result type, since a cast such as (TimeSpan) throws if the value is of another type.
 */
using System;

using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	[TestClass]
	public class DateTimeLibraryTest
	{
		/// <summary>
		/// ParseDateTime feeds its DateTime straight into the formatter. "s" is the
		/// culture-independent sortable pattern, so the expected text here is 2006-01-04T11:12:13
		/// on any machine.
		/// </summary>
		[TestMethod]
		public void DateTimeToFormattedStringTest()
		{
			string s = "DateTimeToFormattedString(ParseDateTime(\"2006-01-04T11:12:13\"), \"s\")";
			string expected = DateTime.Parse("2006-01-04T11:12:13").ToString("s");
			string actual = (string)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.DateTimeToFormattedString did not return the expected value.");
		}

		[TestMethod]
		public void DateTimeToStringTest()
		{
			string s = "DateTimeToString(ParseDateTime(\"2006-01-04T11:12:13\"))";
			// DateTime.ToString() with no format uses the current culture, so the expected text
			// differs between machines. The test passes only if the library formats the same way.
			string expected = DateTime.Parse("2006-01-04T11:12:13").ToString();
			string actual = (string)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.DateTimeToFormattedString did not return the expected value.");
		}

		[TestMethod]
		public void DaysTest()
		{
			// Days(1) must equal exactly one day. The Hours, Minutes, Seconds, Milliseconds and
			// Ticks tests below repeat this pattern with their own TimeSpan factory.
			string s = "Days(1)";
			TimeSpan expected = TimeSpan.FromDays(1.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.Days did not return the expected value.");
		}

		[TestMethod]
		public void DaysInMonthTest()
		{
			string s = "DaysInMonth(2006, 1)";
			// Month 1 is January, which has 31 days.
			int expected = 31;
			int actual = (int)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.DaysInMonth did not return the expected value.");
		}

		[TestMethod]
		public void HoursTest()
		{
			string s = "Hours(1)";
			TimeSpan expected = TimeSpan.FromHours(1.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.Hours did not return the expected value.");
		}

		[TestMethod]
		public void IsLeapYearTest()
		{
			string s = "IsLeapYear(2006)";
			// 2006 is not divisible by 4, so it is not a leap year.
			bool expected = false;
			bool actual = (bool)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.IsLeapYear did not return the expected value.");
		}

		[TestMethod]
		public void MillisecondsTest()
		{
			string s = "Milliseconds(1)";
			TimeSpan expected = TimeSpan.FromMilliseconds(1.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.Milliseconds did not return the expected value.");
		}

		[TestMethod]
		public void MinutesTest()
		{
			string s = "Minutes(1)";
			TimeSpan expected = TimeSpan.FromMinutes(1.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.Minutes did not return the expected value.");
		}

		[TestMethod]
		public void NowTest()
		{
			string s = "Now()";
			// The call is bracketed by two clock reads, and the result must lie between them. Both
			// bounds are inclusive because successive reads can return the same value at the
			// clock's resolution.
			DateTime a = DateTime.Now;
			DateTime actual = (DateTime)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			DateTime b = DateTime.Now;
			Assert.IsTrue(a <= actual, "Sage.Expressions.DateTimeLibrary.Now returned a time in the past.");
			Assert.IsTrue(b >= actual, "Sage.Expressions.DateTimeLibrary.Now returned a time in the future.");
		}

		[TestMethod]
		public void ParseDateTimeTest()
		{
			// DateTime.Parse reads the ISO 8601 form with the T separator the same way under any
			// culture.
			string s = "ParseDateTime(\"2006-01-04T11:12:13\")";
			DateTime expected = DateTime.Parse("2006-01-04T11:12:13");
			DateTime actual = (DateTime)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.ParseDateTime did not return the expected value.");
		}

		[TestMethod]
		public void SecondsTest()
		{
			string s = "Seconds(1)";
			TimeSpan expected = TimeSpan.FromSeconds(1.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.Seconds did not return the expected value.");
		}

		[TestMethod]
		public void TicksTest()
		{
			string s = "Ticks(1)";
			TimeSpan expected = TimeSpan.FromTicks(1);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Sage.Expressions.DateTimeLibrary.Ticks did not return the expected value.");
		}

		[TestMethod]
		public void UtcNowTest()
		{
			string s = "UtcNow()";
			// Same bracketing as NowTest, but against UtcNow. A result in local time would fall
			// outside the window unless the local offset is zero.
			DateTime a = DateTime.UtcNow;
			DateTime actual = (DateTime)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			DateTime b = DateTime.UtcNow;
			Assert.IsTrue(a <= actual, "Sage.Expressions.DateTimeLibrary.UtcNow returned a time in the past.");
			Assert.IsTrue(b >= actual, "Sage.Expressions.DateTimeLibrary.UtcNow returned a time in the future.");
		}

		[TestMethod]
		public void DateTimeMinusDateTime()
		{
			// The two timestamps are one day apart. Subtracting one DateTime from another must
			// yield a TimeSpan, as the cast requires.
			string s = "ParseDateTime(\"2006-01-04T11:12:13\") - ParseDateTime(\"2006-01-03T11:12:13\")";
			TimeSpan expected = TimeSpan.FromDays(1.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Date - (Date - 1 day) did not return 1 day");
		}

		[TestMethod]
		public void DateTimeMinusTimeSpan()
		{
			// Subtracting a TimeSpan keeps the result a DateTime, moving 4 January back to 3
			// January at the same time of day.
			string s = "ParseDateTime(\"2006-01-04T11:12:13\") - Days(1)";
			DateTime expected = DateTime.Parse("2006-01-03T11:12:13");
			DateTime actual = (DateTime)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Date - 1 day did not return the day before");
		}

		[TestMethod]
		public void DateTimePlusTimeSpan()
		{
			// Adding Days(1) moves 4 January forward to 5 January at 11:12:13.
			string s = "ParseDateTime(\"2006-01-04T11:12:13\") + Days(1)";
			DateTime expected = DateTime.Parse("2006-01-05T11:12:13");
			DateTime actual = (DateTime)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Date + 1 day did not return the day after");
		}

		[TestMethod]
		public void TimeSpanPlusTimeSpan()
		{
			// Adding two TimeSpans stays a TimeSpan: 1 day + 1 day = 2 days.
			string s = "Days(1) + Days(1)";
			TimeSpan expected = TimeSpan.FromDays(2.0);
			TimeSpan actual = (TimeSpan)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "1 day + 1 day did not return 2 days");
		}

		[TestMethod]
		public void LiteralDateTime()
		{
			// A #...# literal must yield a DateTime at midnight. Expected has no time part, so any
			// time component fails the comparison.
			string input = "#2006-01-04#";
			DateTime expected = new DateTime(2006, 1, 4);
			DateTime actual = (DateTime)ExpressionLibrary.Parse(input).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, "Literal date not parsed correctly");
		}

		[TestMethod]
		public void DateTimeTotalWholeMonthsTest()
		{
			// These literals are day-first, since #31-12-1999# can only be 31 December. A month
			// counts only once its day-of-month is reached. 1 Jan 1970 to 31 Dec 1999 gives 359,
			// one day short of the 360th month that 1 Jan 2000 completes. 20 Jan to 10 Apr 2000
			// gives 2 because 20 Apr is not reached, while 20 Jan to 20 Apr gives 3.
			string s = "TotalWholeMonths(#01-01-1970#, #31-12-1999#)";
			string s2 = "TotalWholeMonths(#01-01-1970#, #01-01-2000#)";
			string s3 = "TotalWholeMonths(#20-01-2000#, #10-04-2000#)";
			string s4 = "TotalWholeMonths(#20-01-2000#, #20-04-2000#)";
			int actual = (int)ExpressionLibrary.Parse(s).Evaluate(new ExpressionEnvironment());
			int actual2 = (int)ExpressionLibrary.Parse(s2).Evaluate(new ExpressionEnvironment());
			int actual3 = (int)ExpressionLibrary.Parse(s3).Evaluate(new ExpressionEnvironment());
			int actual4 = (int)ExpressionLibrary.Parse(s4).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(359, actual, "TotalWholeMonths() returned incorrect value.");
			Assert.AreEqual(360, actual2, "TotalWholeMonths() returned incorrect value.");
			Assert.AreEqual(2, actual3, "TotalWholeMonths() returned incorrect value.");
			Assert.AreEqual(3, actual4, "TotalWholeMonths() returned incorrect value.");
		}

		/// <summary>
		/// Every expected value is the Monday on or before the input, so weeks start on Monday. For
		/// example, 2024-04-06, a Saturday, maps to 2024-04-01, and a Monday such as 2024-01-01
		/// maps to itself. Some rows cross month and year ends: 2025-01-01 maps to 2024-12-30.
		/// </summary>
		[TestMethod]
		[DataRow("2023-12-01", "2023-11-27")]
		[DataRow("2023-12-01", "2023-11-27")]
		[DataRow("2024-01-01", "2024-01-01")]
		[DataRow("2024-02-01", "2024-01-29")]
		[DataRow("2024-02-28", "2024-02-26")]
		[DataRow("2024-02-29", "2024-02-26")]
		[DataRow("2024-03-04", "2024-03-04")]
		[DataRow("2024-04-06", "2024-04-01")]
		[DataRow("2024-05-09", "2024-05-06")]
		[DataRow("2024-06-21", "2024-06-17")]
		[DataRow("2025-01-01", "2024-12-30")]
		public void DateTimeStartOfWeekTest(string dateTime, string expectedStartOfWeek)
		{
			// The row's date is spliced into a string literal inside the expression, so
			// ParseDateTime reads it at evaluation time.
			string exp = "StartOfWeek(ParseDateTime(\"" + dateTime + " \"))";
			DateTime expected = DateTime.Parse(expectedStartOfWeek);
			DateTime actual = (DateTime)ExpressionLibrary.Parse(exp).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expected, actual, exp + " did not return the correct start of the week");
		}

		/// <summary>
		/// Nine consecutive days starting with 2025-01-01, a Wednesday, cover every weekday once
		/// and then wrap back to Wednesday and Thursday.
		/// </summary>
		[TestMethod]
		[DataRow("2025-01-01", DayOfWeek.Wednesday)]
		[DataRow("2025-01-02", DayOfWeek.Thursday)]
		[DataRow("2025-01-03", DayOfWeek.Friday)]
		[DataRow("2025-01-04", DayOfWeek.Saturday)]
		[DataRow("2025-01-05", DayOfWeek.Sunday)]
		[DataRow("2025-01-06", DayOfWeek.Monday)]
		[DataRow("2025-01-07", DayOfWeek.Tuesday)]
		[DataRow("2025-01-08", DayOfWeek.Wednesday)]
		[DataRow("2025-01-09", DayOfWeek.Thursday)]
		public void DateTimeDayOfWeek(string dateTime, DayOfWeek expectedDayOfWeek)
		{
			string exp = "DayOfWeek(ParseDateTime(\"" + dateTime + " \"))";
			// The result is unboxed as System.DayOfWeek and compared with the enum value from the
			// row.
			DayOfWeek actual = (DayOfWeek)ExpressionLibrary.Parse(exp).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expectedDayOfWeek, actual, exp + " did not return the day of the week");
		}

		/// <summary>
		/// Expected numbers follow ISO 8601 weeks: weeks start on Monday and week 1 holds the
		/// year's first Thursday. Dates near 1 January or 31 December can therefore belong to the
		/// other year's week. For example, 2005-01-01, a Saturday, is in week 53 of 2004, and
		/// 2024-12-31, a Tuesday, is in week 1 of 2025.
		/// </summary>
		[TestMethod]
		[DataRow("2000-12-31", 52)]
		[DataRow("2001-01-01", 1)]
		[DataRow("2005-01-01", 53)]
		[DataRow("2007-12-31", 1)]
		[DataRow("2012-12-31", 1)]
		[DataRow("2015-01-01", 1)]
		[DataRow("2016-01-01", 53)]
		[DataRow("2017-01-01", 52)]
		[DataRow("2018-01-01", 1)]
		[DataRow("2019-01-01", 1)]
		[DataRow("2020-01-01", 1)]
		[DataRow("2021-01-01", 53)]
		[DataRow("2022-01-01", 52)]
		[DataRow("2022-12-31", 52)]
		[DataRow("2023-01-01", 52)]
		[DataRow("2023-01-01", 52)]
		[DataRow("2023-01-01", 52)]
		[DataRow("2024-01-01", 1)]
		[DataRow("2024-02-01", 5)]
		[DataRow("2024-02-28", 9)]
		[DataRow("2024-03-04", 10)]
		[DataRow("2024-04-06", 14)]
		[DataRow("2024-05-09", 19)]
		[DataRow("2024-06-21", 25)]
		[DataRow("2024-12-31", 1)]
		[DataRow("2025-01-01", 1)]
		[DataRow("2025-12-31", 1)]
		[DataRow("2026-01-01", 1)]
		[DataRow("2026-12-31", 53)]
		[DataRow("2027-01-01", 53)]
		[DataRow("2027-12-31", 52)]
		[DataRow("2028-01-01", 52)]
		[DataRow("2028-12-31", 52)]
		[DataRow("2029-01-01", 1)]
		[DataRow("2029-12-31", 1)]
		[DataRow("2030-01-01", 1)]
		[DataRow("2030-12-31", 1)]
		[DataRow("2031-01-01", 1)]
		[DataRow("2031-12-31", 1)]
		[DataRow("2032-01-01", 1)]
		[DataRow("2032-12-31", 53)]
		[DataRow("2033-01-01", 53)]
		[DataRow("2033-12-31", 52)]
		[DataRow("2034-01-01", 52)]
		[DataRow("2034-12-31", 52)]
		[DataRow("2035-01-01", 1)]
		[DataRow("2035-12-31", 1)]
		[DataRow("2036-01-01", 1)]
		[DataRow("2036-12-31", 1)]
		[DataRow("2037-01-01", 1)]
		[DataRow("2037-12-31", 53)]
		[DataRow("2038-01-01", 53)]
		[DataRow("2038-12-31", 52)]
		public void DateTimeWeekOfYear(string dateTime, int expectedWeekOfYear)
		{
			// The date is spliced in the same way as in the other data-driven tests, and the
			// result must unbox as int.
			string exp = "WeekOfYear(ParseDateTime(\"" + dateTime + " \"))";
			int actual = (int)ExpressionLibrary.Parse(exp).Evaluate(new ExpressionEnvironment());
			Assert.AreEqual(expectedWeekOfYear, actual, exp + " did not return the day of the week");
		}

	}
}
