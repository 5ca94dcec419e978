/*
 * The factory's CreateSips binds it to one dataset or to none, so its calls take no dataset. It
 * submits payments one at a time, each with its own checksum.
 */
using System;
using System.Collections.Generic;
using Payments.AppServices.Interfaces;

namespace Payments.ServiceAgents.Interfaces
{
    /// <summary>
    /// One signed-in client of the payments service, for one dataset or for the account.
    /// </summary>
    public interface ISipsPaymentsServiceAgent
    {
        ICollection<DatasetDTO> GetMyDatasets();

        PayeeDTO SubmitPayeeForApproval(PayeeDTO payeeDto, Dictionary<Guid, string> errors, bool update = false);

        ICollection<PayeeDTO> SubmitPayeesForApproval(ICollection<PayeeDTO> payees, Dictionary<Guid, string> errors, bool update = false);

        PaymentDTO SubmitPaymentForAuthorisation(PaymentDTO payment, string checksum, Dictionary<Guid, string> errors);

        /// <summary>
        /// propertiesToInclude is a params array, so callers may name no properties at all.
        /// </summary>
        ICollection<SipsPayeeDTO> GetPayees(DateTime lastUpdated, params string[] propertiesToInclude);

        ICollection<SipsPaymentDTO> GetPayments(DateTime lastUpdated);

        string GetNote(PayeeDTO payee);

        string GetNote(PaymentDTO payment);

        /// <summary>
        /// No dataset is passed here, unlike IPaymentsServiceAgent's version, which takes a Guid.
        /// </summary>
        bool AssociateAppWithDataset();

        bool DisassociateAppFromDataset();
    }
}
