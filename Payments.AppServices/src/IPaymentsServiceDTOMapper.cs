/*
 * Declares the mappings between domain projections (payees, employees, payments and batches) and
 * their DTOs. It also declares the conversions in both directions between the two creditor-status
 * enums and between the two transaction-status enums.
 */
using Payments.AppServices.Interfaces;
using Payments.DomainServices.Projections;
using SDK.API.Interfaces.Enumerations;
using SDK.DomainServices;
using System.Collections.Generic;
using Enum = SDK.API.Interfaces.Enumerations;

namespace Payments.AppServices
{
    public interface IPaymentsServiceDTOMapper
    {
        /// <summary>
        /// Generic enum conversion comes in list and single-value forms.
        /// </summary>
        List<TY> MapEnum<TX, TY>(List<TX> values);
        TY MapEnum<TX, TY>(TX value);

        PayeeDTO MapPayee(Payee payee);
        MatchablePayeeDTO MapEmployee(EmployeePayee payee);

        ICollection<Payment> MapPayments(ICollection<PaymentDTO> payments);
        PaymentDTO MapPayment(Payment payment);
        /// <summary>
        /// The payee identifier is passed alongside the DTO.
        /// </summary>
        Payment MapPayment(PaymentDTO dto, PaymentsCreditorIdentifier payeeId);

        BatchPaymentDTO MapBatch(Batch batch, ICollection<Payment> payments);

        Enum.CreditorStatus MapStatus(SDK.DomainServices.Interfaces.CreditorStatus status);
        SDK.DomainServices.Interfaces.CreditorStatus MapStatus(Enum.CreditorStatus status);

        SDK.DomainServices.Interfaces.TransactionStatus MapStatus(Enum.TransactionStatus status);
        Enum.TransactionStatus MapStatus(SDK.DomainServices.Interfaces.TransactionStatus status);
    }
}
