namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// Keeps variable values that go to a spreadsheet from being read there as formulas.
	/// </summary>
	public static class VariableExcelSecurity
	{
		private static readonly char[] FormulaStarts = { '@', '-', '+', '=' };

		/// <summary>
		/// A value starting with @, -, + or = gets a leading space, so the spreadsheet shows it as
		/// text; any other value comes back as it is.
		/// </summary>
		public static string GetSafeString(string value)
		{
			if (string.IsNullOrEmpty(value) || System.Array.IndexOf(FormulaStarts, value[0]) == -1)
			{
				return value;
			}

			return " " + value;
		}
	}
}
