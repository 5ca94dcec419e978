/*
 * Common base for payslips and purchase invoices, exposing only a MIME type string.
 */
namespace Sage.IntegratedPayments.Client.Model.Entities
{
	public interface IPaymentSource
	{
		string MIMEType { get; }
	}
}
