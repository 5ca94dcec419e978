/*
 * Pay element kinds, each carrying a Description attribute with its display text; Unknown comes
 * first, so it has value 0 and is the default.
 */
using System.ComponentModel;

namespace Autoenrolment.DomainServices
{
	public enum PayElementTypes
	{
		[Description("Unknown")]
		Unknown,
		[Description("Payment")]
		Payment,
		[Description("Net Payment")]
		NetPayment,
		[Description("Deduction")]
		Deduction,
		[Description("Loan")]
		Loan,
		[Description("Attachment")]
		Attachment
	}
}
