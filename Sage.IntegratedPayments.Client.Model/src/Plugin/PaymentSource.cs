/*
 * Minimal concrete IPaymentSource whose MIME type is a settable auto-property.
 */
namespace Sage.IntegratedPayments.Client.Model.Plugin
{
	public class PaymentSource : Client.Model.Entities.IPaymentSource
	{
		#region IPaymentSource Members

		public string MIMEType
		{
			get;
			set;
		}

		#endregion
	}
}
