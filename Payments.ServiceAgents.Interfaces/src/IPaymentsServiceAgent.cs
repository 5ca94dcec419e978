/*
 * Declares the payments service calls that the app service makes, each naming its dataset per call
 * as a nullable Guid, whereas the factory fixes an ISipsPaymentsServiceAgent to one dataset.
 * Submit calls take the caller's dictionary, keyed by Guid, for per-item errors.
 */
using System;
using System.Collections.Generic;
using Payments.AppServices.Interfaces;

namespace Payments.ServiceAgents.Interfaces
{
    /// <summary>
    /// The payments service as the app service uses it: each call signs in as needed, picks the
    /// dataset's client and retries what can be retried.
    /// </summary>
    public interface IPaymentsServiceAgent
    {
        ICollection<CountryCodeDTO> GetCountryCodes();

        ICollection<DatasetDTO> GetDatasets();

        PayeeDTO SubmitPayeeForApproval(Guid? dataset, PayeeDTO payeeDto, Dictionary<Guid, string> errors, bool update = false);

        ICollection<PayeeDTO> SubmitPayeesForApproval(Guid? dataset, ICollection<PayeeDTO> payees, Dictionary<Guid, string> errors, bool update = false);

        /// <summary>
        /// Two overloads: this one takes a flat batch of payments with one creditor checksum, and
        /// the other takes payments grouped by payee with no checksum.
        /// </summary>
        ICollection<PaymentDTO> SubmitPaymentsForAuthorisation(Guid? dataset, ICollection<PaymentDTO> payments, string creditorChecksum, Dictionary<Guid, string> errors);

        ICollection<PaymentDTO> SubmitPaymentsForAuthorisation(Guid? dataset, ICollection<PayeePaymentsDTO> payeePayments, Dictionary<Guid, string> errors);

        /// <summary>
        /// lastUpdated defaults to null here, whereas ISipsPaymentsServiceAgent.GetPayees requires
        /// a DateTime.
        /// </summary>
        ICollection<SipsPayeeDTO> GetPayeesFromSipsForStatusUpdate(Guid? dataset, DateTime? lastUpdated = null);

        ICollection<SipsPayeeDTO> GetPayeesFromSipsForReconcilliation(Guid? dataset, DateTime? lastUpdated = null);

        int GetPayeesCountFromSips(Guid? dataset, DateTime? lastUpdated = null);

        ICollection<SipsPaymentDTO> GetPaymentsFromSips(Guid? dataset, DateTime? lastUpdated = null);

        string GetMessage(Guid? dataset, PayeeDTO payee);

        string GetMessage(Guid? dataset, PaymentDTO payment);

        /// <summary>
        /// Takes a non-nullable Guid, unlike the other dataset calls.
        /// </summary>
        bool AssociateAppWithDataset(Guid datasetIdentifier, Dictionary<Guid, string> errors);

        bool DisassociateAppFromDataset(Guid exisitingDatsetIdentifier);

        bool IsAuthorised();

        bool ClearAuthorisationManager();

        void ClearAccessTokens();
    }
}
