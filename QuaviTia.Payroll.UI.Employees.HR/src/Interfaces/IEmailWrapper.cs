/*
 * An editable email address with a settable duplicate-address flag.
 */
namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IEmailWrapper
    {
		string EmailAddress { get; set; }

		bool HasDuplicateEmailAddress { get; set; }
	}
}
