/*
 * Contract for an instruction carrying a decimal amount in an ISO 4217 currency.
 */
namespace Sage.IntegratedPayments.Model
{
    public interface IAmountInstruction
    {
        ISO4217 Currency { get; }

        decimal Amount { get; }
    }
}
