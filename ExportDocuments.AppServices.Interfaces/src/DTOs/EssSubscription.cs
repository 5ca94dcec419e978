/*
 * Pairs an account number with a subscription number.
 */
namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class EssSubscription
    {
		#region Fields
		public string AccountNumber { get; set; }
        public string SubscriptionNumber { get; set; }
		#endregion
	}
}
