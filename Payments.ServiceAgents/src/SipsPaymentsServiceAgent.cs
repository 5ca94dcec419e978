/*
 * Adapts the SIPS service client to the application's DTOs: payees map to creditors and payments
 * to credit transfer transactions through a SipsModelMapper, and results are mapped back. Every
 * public method runs its body through ServiceCallWrapper, which checks the internet connection
 * first, so no client call is made while offline. Submit methods update the Status of the DTOs
 * they were given and return those same instances, leaving per-item failures in the caller's
 * errors dictionary through ChangeRequestExtensions. Get methods fetch creditors or transactions
 * using a given last-updated time, and note lookups return an empty string when nothing is found.
 */
using Common.Services.Interfaces;
using Payments.AppServices.Interfaces;
using Payments.ServiceAgents.Interfaces;
using SDK.API.Interfaces;
using SDK.DataProvision;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Service;
using Sage.IntegratedPayments.Service.Client;
using Sage.IntegratedPayments.Service.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Payments.ServiceAgents
{
    internal class SipsPaymentsServiceAgent : ISipsPaymentsServiceAgent
    {
        private readonly ISipsServiceClient _client;
        private readonly IConnectionManager _connectionManager;
        private const string messageIndicator = "Message";
        /// <summary>
        /// One mapper per agent, created with it and reused by every call.
        /// </summary>
        private readonly SipsModelMapper _mapper = new SipsModelMapper();

        /// <summary>
        /// Both dependencies are required; rejecting null here lets the rest of the class use them
        /// without checks.
        /// </summary>
        internal SipsPaymentsServiceAgent(ISipsServiceClient sipsServiceClient, IConnectionManager connectionManager)
        {
            if (sipsServiceClient == null)
            {
                throw new ArgumentNullException(nameof(sipsServiceClient));
            }
            if (connectionManager == null)
            {
                throw new ArgumentNullException(nameof(connectionManager));
            }

            _client = sipsServiceClient;
            _connectionManager = connectionManager;
        }

        /// <summary>
        /// The connection check runs before func, so an exception from CheckInternetConnection
        /// propagates and func never runs.
        /// </summary>
        private TR ServiceCallWrapper<TR>(Func<TR> func)
        {
            _connectionManager.CheckInternetConnection();

            return func.Invoke();
        }

        public ICollection<DatasetDTO> GetMyDatasets()
        {
            // Each dataset becomes a DTO with DatasetName as AccountName and UUID as
            // DatasetIdentifier.
            return ServiceCallWrapper(() =>
            {
                var result = new List<DatasetDTO>();
                foreach (var dataset in _client.GetMyDatasets())
                {
                    result.Add(new DatasetDTO()
                    {
                        AccountName = dataset.DatasetName,
                        DatasetIdentifier = dataset.UUID,
                        DebtorName = dataset.DebtorName
                    });
                }
                return result;
            });
        }

        #region PaymentsServiceAgent

        #region Submit

        /// <summary>
        /// Returns the same payeeDto with Status replaced by the server's mapped status, or null
        /// when the submission failed and was recorded in errors.
        /// </summary>
        public PayeeDTO SubmitPayeeForApproval(PayeeDTO payeeDto, Dictionary<Guid, string> errors, bool update = false)
        {
            return ServiceCallWrapper(() =>
            {
                var creditor = _mapper.Creditor(payeeDto);
                // SubmitCreditor checks the connection again, after the wrapper's check.
                var createdCreditor = _client.SubmitCreditor(creditor, errors, _connectionManager, update);

                if (createdCreditor == null)
                {
                    return null;
                }

                payeeDto.Status = _mapper.Map(createdCreditor.Status);
                return payeeDto;
            });
        }

        /// <summary>
        /// Returns the given payees whose creditors the server accepted, in server-result order,
        /// each with its Status updated; e.g. submitting A, B, C where B fails returns A and C,
        /// with B's message in errors.
        /// </summary>
        public ICollection<PayeeDTO> SubmitPayeesForApproval(ICollection<PayeeDTO> payees, Dictionary<Guid, string> errors, bool update = false)
        {
            return ServiceCallWrapper(() =>
            {
                var mappedCreditors = _mapper.Creditors(payees);
                var settableCreditors = _client.SubmitCreditors(mappedCreditors, errors, _connectionManager, update);

                // Matches by UUID and stops at the first payee found, so if two payees share a
                // UUID only the first gets the status.
                foreach (var creditor in settableCreditors)
                {
                    foreach (var payee in payees)
                    {
                        if (creditor.UUID == payee.UUID)
                        {
                            payee.Status = _mapper.Map(creditor.Status);
                            break;
                        }
                    }
                }

                // Maps each accepted creditor back to its original payee; a returned creditor
                // whose UUID matches no payee is dropped by the null filter.
                var submittedPayees = settableCreditors.Select(result =>
                    payees.FirstOrDefault(p => p.UUID == result.UUID))
                    .Where(payee => payee != null)
                    .ToList();

                return submittedPayees;
            });
        }

        /// <summary>
        /// Stamps the mapped transaction with DateCalculator.Now and the caller's checksum before
        /// posting, then copies the server's status onto payment and returns it; null means the
        /// post failed.
        /// </summary>
        public PaymentDTO SubmitPaymentForAuthorisation(PaymentDTO payment, string checksum, Dictionary<Guid, string> errors)
        {
            return ServiceCallWrapper(() =>
            {
                var creditTransaction = _mapper.Payment(payment);
                creditTransaction.SubmittedDate = DateCalculator.Now;
                creditTransaction.CreditorChecksum = checksum;
                var createdCreditTransfer = _client.SubmitCTT(creditTransaction, errors, _connectionManager);

                if (createdCreditTransfer == null)
                {
                    return null;
                }

                payment.Status = _mapper.Map(createdCreditTransfer.Status);
                return payment;
            });
        }

        #endregion

        #region Get

        /// <summary>
        /// Passes lastUpdated to the client and maps each creditor it returns; creditors the mapper
        /// turns into null are skipped, and a null creditor result gives an empty list.
        /// </summary>
        public ICollection<SipsPayeeDTO> GetPayees(DateTime lastUpdated, params string[] propertiesToInclude)
        {
            return ServiceCallWrapper(() =>
            {
                var dtos = new List<SipsPayeeDTO>();
                // A null or empty property list falls back to UUID, Status, Note and Tags, e.g.
                // "UUID,Status,Note,Tags".
                string selection = string.Join(",", propertiesToInclude != null && propertiesToInclude.Length > 0 ? propertiesToInclude : new string[] { "UUID", "Status", "Note", "Tags", });
                var queryParameters = new SDataUriQuery() { Include = selection }.ToQueryParameters();
                // Starts at the first item, with no count set on the query.
                queryParameters.StartIndex = 0;
                queryParameters.Count = null;

                DateTime lastItemUpdated = DateTime.MinValue;
                var creditors = _client.GetCreditors(queryParameters, default(System.Threading.CancellationToken), lastUpdated, out lastItemUpdated);
                if (creditors != null)
                {
                    foreach (var model in creditors)
                    {
                        var dto = _mapper.Map(model);
                        if (dto != null)
                        {
                            dtos.Add(dto);
                        }
                    }
                }

                return dtos;
            });
        }

        /// <summary>
        /// Same flow as GetPayees for credit transfer transactions, with a fixed selection of UUID,
        /// Status and Note.
        /// </summary>
        public ICollection<SipsPaymentDTO> GetPayments(DateTime lastUpdated)
        {
            return ServiceCallWrapper(() =>
            {
                var dtos = new List<SipsPaymentDTO>();

                string selection = "UUID,Status,Note";
                const int startIndex = 0;
                var queryParameters = new QueryParameters()
                {
                    StartIndex = startIndex,
                    InclusionTree = SDataUriQuery.InclusionNode.CreateInclusionTree(selection),
                    Count = null,
                };
                DateTime lastItemUpdated = DateTime.MinValue;
                var creditors = _client.GetCreditTransferTransactions(queryParameters, default(System.Threading.CancellationToken), lastUpdated, out lastItemUpdated);
                foreach (var model in creditors)
                {
                    var dto = _mapper.Map(model);
                    if (dto != null)
                    {
                        dtos.Add(dto);
                    }
                }

                return dtos;
            });
        }

        #endregion

        #region Get Notes

        /// <summary>
        /// Requests only the Note property of the payee's creditor; a missing creditor and a
        /// missing note both give an empty string, so callers cannot tell them apart.
        /// </summary>
        public string GetNote(PayeeDTO payee)
        {
            return ServiceCallWrapper(() =>
            {
                if (_client != null)
                {
                    const string inclusion = "Note";
                    var queryParameters = new QueryParameters()
                    {
                        InclusionTree = SDataUriQuery.InclusionNode.CreateInclusionTree(inclusion),
                        Count = null,
                    };
                    var creditor = _client.GetCreditor(payee.UUID, queryParameters);
                    if (creditor != null)
                    {
                        if (creditor.Note == null)
                        {
                            return string.Empty;
                        }
                        return creditor.Note.Text;
                    }
                }
                return string.Empty;
            });
        }

        /// <summary>
        /// Fetches the transaction by the payment's UUID without query parameters, with the same
        /// empty-string results as the payee overload.
        /// </summary>
        public string GetNote(PaymentDTO payment)
        {
            return ServiceCallWrapper(() =>
            {
                var creditTransferTransaction = _client.GetCreditTransferTransaction(payment.UUID);
                if (creditTransferTransaction != null)
                {
                    if (creditTransferTransaction.Note == null)
                    {
                        return string.Empty;
                    }
                    return creditTransferTransaction.Note.Text;
                }
                return string.Empty;
            });
        }
        #endregion

        #region Dataset Association

        /// <summary>
        /// Returns the client's result unchanged once the connection check passes.
        /// </summary>
        public bool AssociateAppWithDataset()
        {
            return ServiceCallWrapper(() =>
            {
                return _client.AssociateAppWithDataset();
            });
        }

        public bool DisassociateAppFromDataset()
        {
            return ServiceCallWrapper(() =>
            {
                return _client.DisassociateAppFromDataset();
            });
        }

        #endregion
        #endregion
    }
}
