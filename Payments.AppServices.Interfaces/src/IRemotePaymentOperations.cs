/*
 * Declares payment calls made through the microservice: sending payments for authorisation under a
 * batch reference, reading SIPS payments updated since a time, and reading a payment's message.
 */
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payment operations which use the microservice
    /// </summary>
    public interface IRemotePaymentOperations
    {
        IResult<ICollection<PaymentDTO>> SendForAuthorisation(CommandOperation operation, ICollection<PaymentDTO> payments, string batchReference);
        IResult<ICollection<SipsPaymentDTO>> GetPaymentsFromSips(DateTime lastUpdated);
        IResult<string> GetMessageForPayment(PaymentDTO payment);
    }
}
