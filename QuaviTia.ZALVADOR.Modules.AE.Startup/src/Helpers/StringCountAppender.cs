using UK.Payroll.Common.Theme;

namespace AE.HillValley.Helpers
{
	public class StringCountAppender
	{
		private const string SINGULAR = "Singular";
		private const string PLURAL = "Plural";
		/// <param name="prefix">This is the base of the resource it should be everything before the Singular or Plural</param>
		public static string AppendString(string prefix, int count)
		{
			// Only exactly 1 is singular. Zero and negatives use the plural key, e.g. prefix
			// "Employees" with 0 looks up "EmployeesPlural".
			if (count == 1)
			{
				return ResourceHelper.GetString(prefix += SINGULAR);
			}

			return ResourceHelper.GetString(prefix += PLURAL);
		}
	}
}
