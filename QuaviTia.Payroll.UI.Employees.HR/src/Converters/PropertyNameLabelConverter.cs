/*
 * Turns a bound property path into a display label. Convert first looks the path up in a fixed
 * dictionary of custom labels; otherwise it splits camel case into words, removes the first
 * bracketed index and turns dots and runs of whitespace into single spaces. For example,
 * "Employments[0].StartDate" becomes "Employments[0]. Start Date", then "Employments . Start
 * Date", and finally "Employments Start Date".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Data;
namespace QuaviTia.Payroll.UI.Employees.HR.Converters
{
	public class PropertyNameLabelConverter : IValueConverter
	{
		public string SplitCamelCase(string source) => string.Join(" ", Regex.Split(source, "(?<!^)(?=[A-Z])"));

		public string ReplaceArrayCharacters(string source)
		{
			var first = source.IndexOf("[");
			if (first < 0)
				return source;

			var last = source.IndexOf("]", first);
			if (last < 0)
				return source;

			// string.Replace removes every copy of the first bracketed text, so "A[0].B[0]" loses
			// both indexes, while "A[0].B[1]" keeps "[1]".
			var toReplace = source.Substring(first, last - first + 1);
			return source.Replace(toReplace, " ");
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string customLabel;
			// The lookup matches exact, case-sensitive keys, so it runs before any splitting.
			if (_labelsDictionary.TryGetValue(value.ToString(), out customLabel))
			{
				return customLabel;
			}
			var input = value.ToString();
			var labelWithSpaces = SplitCamelCase(input);

			string result = Regex.Replace(ReplaceArrayCharacters(labelWithSpaces).Replace(".", " "), @"\s+", " ");
			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException("This is a one way binding from source");
		}

		readonly Dictionary<string, string> _labelsDictionary = new Dictionary<string, string>
		{
			{ "Employments[0].RightToWork", "Right to Work" },
			{ "Employments[0].Tax", "Tax Code" },
			{ "HasPostgraduateLoan", "Postgraduate Loan Deductions" },
			{ "HasStudentLoan", "Student Loan Deductions" }
		};
	}
}
