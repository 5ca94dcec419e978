/*
 * Names the environments that an export documents context can target.
 */
namespace QuaviTia.Payroll.UI.Employees.HR
{
	public enum EnvironmentType
	{
		DEV,
		QA,
		QB,
		PP,
		PROD
	}
}
