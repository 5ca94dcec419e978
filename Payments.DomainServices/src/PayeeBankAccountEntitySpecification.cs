/*
 * Filters payments bank-account entities to those whose Parent equals the given creditor
 * identifier, returning the same instance so further conditions can be chained.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices
{
    public class PayeeBankAccountEntitySpecification : CompositeSpecification<PaymentsBankAccountEntity>
    {
        public PayeeBankAccountEntitySpecification ForPayee(PaymentsCreditorIdentifier payeeId)
        {
            AndExpression(m => m.Parent == payeeId, nameof(ForPayee), payeeId);
            return this;
        }
    }
}
