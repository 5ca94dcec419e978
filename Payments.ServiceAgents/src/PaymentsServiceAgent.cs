/*
 * Sends payees and payments to the payments service and reads payees, payments, notes and datasets
 * back, routing almost every remote call through one retry wrapper. The wrapper checks
 * connectivity, fetches an access token, asks the factory for a client scoped to the dataset and
 * runs the caller's delegate on it. Transient failures are retried, and other failures are
 * rethrown or translated. Batch submissions track their position in a captured counter, so a retry
 * resumes at the item that failed, and an item that finally fails is recorded by UUID in the
 * caller's errors dictionary before the rest continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using SDK.API.Interfaces.Enumerations;
using Common.Services.Interfaces;
using Payments.AppServices.Interfaces;
using Payments.ServiceAgents.Interfaces;
using Sage.Framework.SData;

namespace Payments.ServiceAgents
{
    public class PaymentsServiceAgent : IPaymentsServiceAgent
    {
        private readonly IPaymentsServiceAgentFactory _serviceClientFactory;
        private readonly IConnectionManager _connectionManager;
        /// <summary>
        /// Shared by both payee submission methods; any message it logs stops the submission before
        /// a client is created.
        /// </summary>
        private readonly DTOIntegrityValidator _dtoIntegrityValidator = new DTOIntegrityValidator();

        /// <summary>
        /// Refreshed from the authorisation manager each time a client is created, so every attempt
        /// uses the current token.
        /// </summary>
        private string _authHeader ;
        /// <summary>
        /// Instance field rather than a local so the batch delegates can reset it after each
        /// successful item.
        /// </summary>
        private int _attempt;
        /// <summary>
        /// The loop runs while the attempt is at most this value, so 5 allows six tries in total.
        /// </summary>
        private int _retries = 5;
        private IAuthorisationManager _authorisationManager;

        public PaymentsServiceAgent(IAuthorisationManager authorisationManager, IPaymentsServiceAgentFactory serviceClientFactory, IConnectionManager connectionManager)
        {
            if (authorisationManager == null) throw new ArgumentNullException("authorisationManager");
            if (serviceClientFactory == null) throw new ArgumentNullException("serviceClientFactory");
            if (connectionManager == null) throw new ArgumentNullException("connectionManager");

            _authorisationManager = authorisationManager;
            _serviceClientFactory = serviceClientFactory;
            _connectionManager = connectionManager;
        }

        /// <summary>
        /// Returns default(T) when the factory yields no client, or when swallow404 is set and the
        /// service answers 404. Connection loss and 401, 500, 503 and 504 responses are retried
        /// until the attempt limit, when the exception is rethrown. A 403 clears stored
        /// authorisation and raises an AuthorisationException; every other failure is rethrown at
        /// once.
        /// </summary>
        private T ServiceCallWrapper<T>(Guid? dataset, Func<ISipsPaymentsServiceAgent, T> func, bool swallow404 = false)
        {
            // Delay in milliseconds before each 401 retry, growing by 100 per retry: 200, 300,
            // 400, 500, 600, and the sixth 401 is rethrown.
            var counter = 200;
            _attempt = 0;
            for (; _attempt <= _retries; _attempt++)
            {
                try
                {
                    // Runs before the token and client are obtained, so a lost connection is
                    // caught by the retry branch without contacting the service.
                    _connectionManager.CheckInternetConnection();
                    var client = this.CreateClient(dataset);
                    // A null client is treated as "no result" rather than an error, so callers
                    // receive null, zero or false.
                    if (client == null) return default(T);
                    return func(client);
                }
                catch (Exception e)
                {
                    if (e is InternetConnectionUnavailableException)
                    {
                        if (_attempt >= _retries) throw;
                        Thread.Sleep(500);
                        continue;
                    }

                    HttpStatusCode? statusCode;
                    // A web failure whose response has no HTTP status, such as a connection-level
                    // error, is rethrown below without a retry.
                    if (IsWebException(e, out statusCode))
                    {
                        if (!statusCode.HasValue) throw;

                        switch (statusCode.Value)
                        {
                            case HttpStatusCode.PaymentRequired:
                                throw; // licence checks
                            case HttpStatusCode.BadRequest:
                                throw; // application logic
                            // The next attempt builds a new client, which fetches the access token
                            // again.
                            case HttpStatusCode.Unauthorized:
                                if (_attempt >= _retries) throw;
                                Thread.Sleep(counter); // retry then (re)authorise
                                counter += 100;
                                continue;
                            // Not retried: stored authorisation is cleared so the next call must
                            // authorise again.
                            case HttpStatusCode.Forbidden:
                                ClearAuthorisationManager();
                                throw new AuthorisationException(StatusCodeMessages[HttpStatusCode.Forbidden]);
                            // Only the disassociation call sets swallow404, so for it a missing
                            // dataset gives false instead of an exception.
                            case HttpStatusCode.NotFound:
                                if (swallow404) return default(T);
                                throw;
                            case HttpStatusCode.InternalServerError:
                            case HttpStatusCode.ServiceUnavailable:
                            case HttpStatusCode.GatewayTimeout:
                                if (_attempt >= _retries) throw;
                                Thread.Sleep(500);
                                continue;
                            default:
                                throw;
                        }
                    }

                    throw;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Served locally by the mapper, with no service call, token or retry.
        /// </summary>
        public ICollection<CountryCodeDTO> GetCountryCodes()
        {
            var mapper = new SipsModelMapper();
            return mapper.GetCountryCodes();
        }

        public ICollection<DatasetDTO> GetDatasets()
        {
            return ServiceCallWrapper(null, client=>client.GetMyDatasets());
        }

        /// <summary>
        /// Returns null without calling the service when validation logs anything; service-side
        /// problems are reported through the errors dictionary passed to the client.
        /// </summary>
        public PayeeDTO SubmitPayeeForApproval(Guid? dataset, PayeeDTO payeeDto, Dictionary<Guid, string> errors, bool update = false)
        {
            var log = new Log();
            _dtoIntegrityValidator.Validate(payeeDto, ref log);
            if (log.HasErrors()) return null;

            return ServiceCallWrapper(dataset, client => client.SubmitPayeeForApproval(payeeDto, errors, update));
        }


        /// <summary>
        /// Returns null if any payee fails validation. Otherwise each payee is sent in order, and
        /// the list of accepted results is returned, possibly shorter than the input.
        /// </summary>
        public ICollection<PayeeDTO> SubmitPayeesForApproval(Guid? dataset, ICollection<PayeeDTO> payees, Dictionary<Guid, string> errors, bool update = false)
        {
            var log = new Log();
            _dtoIntegrityValidator.Validate(payees, ref log);
            if (log.HasErrors()) return null;

            var ret = new List<PayeeDTO>();
            var inProgress = 0;
            // Each pass opens a fresh wrapper at the current index. Example: with five payees, if
            // the third fails for good, its UUID and message go into errors, and a new pass sends
            // the fourth and fifth; the result holds the results for payees 1, 2, 4 and 5.
            while (inProgress < payees.Count)
            {
                try
                {
                    // The inner loop shares inProgress with the outer one, so after a retried
                    // failure the delegate restarts at the failing payee and does not resend the
                    // ones already accepted.
                    return ServiceCallWrapper(dataset, client =>
                    {
                        while (inProgress < payees.Count)
                        {
                            var payee = payees.ElementAt(inProgress);
                            // Rejected payees are always sent as updates, whatever the caller
                            // passed.
                            var t = client.SubmitPayeeForApproval(payee, errors, update || (payee.Status == CreditorStatus.Rejected));
                            if( t != null)
                                ret.Add(t);
                            // Resetting the count after every success gives each payee its own
                            // full set of retries instead of one set for the whole batch.
                            _attempt = 0; // huge payload, lots of retries
                            inProgress++;
                        }
                        return ret;
                    });
                }
                catch (Exception e)
                {
                    // Only reached after the wrapper gives up; the failing item is skipped so the
                    // remaining items can still be sent.
                    errors.Add(payees.ElementAt(inProgress).UUID, e.Message.Trim());
                    inProgress++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Follows the same resumable pattern as the payee batch, sending every payment with the
        /// same creditor checksum.
        /// </summary>
        public ICollection<PaymentDTO> SubmitPaymentsForAuthorisation(Guid? dataset, ICollection<PaymentDTO> payments, string creditorChecksum, Dictionary<Guid, string> errors)
        {
            var ret = new List<PaymentDTO>();
            var inProgress = 0;
            while (inProgress < payments.Count)
            {
                try
                {
                    return ServiceCallWrapper(dataset, client =>
                    {
                        while (inProgress < payments.Count)
                        {
                            var t = client.SubmitPaymentForAuthorisation(payments.ElementAt(inProgress), creditorChecksum, errors);
                            if (t != null)
                                ret.Add(t);
                            _attempt = 0; // huge payload, lots of retries
                            inProgress++;
                        }
                        return ret;
                    }
                        );
                }
                catch (Exception e)
                {
                    errors.Add(payments.ElementAt(inProgress).UUID, e.Message.Trim());
                    inProgress++;
                }
            }

            return ret;
        }

        /// <summary>
        /// Each payee's payments are submitted as a separate batch with that payee's checksum, and
        /// every batch writes to the same errors dictionary; the results are joined in input order.
        /// </summary>
        public ICollection<PaymentDTO> SubmitPaymentsForAuthorisation(Guid? dataset, ICollection<PayeePaymentsDTO> payeePayments, Dictionary<Guid, string> errors)
        {
            var ret = new List<PaymentDTO>();
            var mapper = new SipsModelMapper();
            foreach (var payeePayment in payeePayments)
            {
                // Computed in the same way as ChecksumGenerator.Generate.
                var checksum = mapper.Creditor(payeePayment.Payee).CreditorChecksum();
                
                ret.AddRange(SubmitPaymentsForAuthorisation(dataset,payeePayment.Payments.ToList(), checksum, errors));
            }
            return ret;
        }

        public ICollection<SipsPayeeDTO> GetPayeesFromSipsForStatusUpdate(Guid? dataset, DateTime? lastUpdated = null)
        {
            return ServiceCallWrapper(dataset, client =>
                {
                    // A missing date becomes DateTime.MinValue, which asks for payees regardless
                    // of when they changed.
                    if (!lastUpdated.HasValue)
                        lastUpdated = DateTime.MinValue;
                    // The field selection is passed as one array element holding the
                    // comma-separated names.
                    return client.GetPayees(lastUpdated.Value, new[] { "UUID,Status,Note,Tags" });
                }
            );
        }

        public ICollection<SipsPayeeDTO> GetPayeesFromSipsForReconcilliation(Guid? dataset, DateTime? lastUpdated = null)
        {
            return ServiceCallWrapper(dataset, client =>
                {
                    if (!lastUpdated.HasValue)
                        lastUpdated = DateTime.MinValue;
                    // Splitting yields five separate field names.
                    return client.GetPayees(lastUpdated.Value, "UUID,Name,Tags,BankAccounts,Address".Split(','));
                }
            );
        }

        /// <summary>
        /// Counts payees by requesting only their UUIDs; a null response counts as zero.
        /// </summary>
        public int GetPayeesCountFromSips(Guid? dataset, DateTime? lastUpdated = null)
        {
            return ServiceCallWrapper(dataset, client =>
            {
                if (!lastUpdated.HasValue)
                    lastUpdated = DateTime.MinValue;
                var payees = client.GetPayees(lastUpdated.Value, "UUID".Split(','));
                if (payees != null) return payees.Count;
                    return 0;
            } );
        }
        public ICollection<SipsPaymentDTO> GetPaymentsFromSips(Guid? dataset, DateTime? lastUpdated = null)
        {
            return ServiceCallWrapper(dataset, client =>
                {
                    if (!lastUpdated.HasValue)
                        lastUpdated = DateTime.MinValue;
                    return client.GetPayments(lastUpdated.Value);
                }
            );
        }

        public string GetMessage(Guid? dataset, PayeeDTO payee)
        {
            return ServiceCallWrapper(dataset, client=>client.GetNote(payee));
        }

        public string GetMessage(Guid? dataset, PaymentDTO payment)
        {
            return ServiceCallWrapper(dataset, client => client.GetNote(payment));
        }

        /// <summary>
        /// Returns false when the call fails instead of throwing. A 404 is recorded as a missing
        /// company, other web failures add no entry, and non-web failures record the exception
        /// message, all under the dataset's identifier.
        /// </summary>
        public bool AssociateAppWithDataset(Guid datasetIdentifier, Dictionary<Guid, string> errors)
        {
            bool success = false;
            try
            {
                return ServiceCallWrapper(datasetIdentifier,
                    client =>
                    {
                        success = client.AssociateAppWithDataset();
                        return success;
                    });
            }
            catch (Exception e)
            {
                HttpStatusCode? statusCode;
                if (IsWebException(e, out statusCode))
                {
                    // Because the wrapper rethrows 404 here, this branch sees it after a single
                    // attempt.
                    if (statusCode.HasValue && statusCode.Value == HttpStatusCode.NotFound)
                    {
                        errors.Add(datasetIdentifier, "This company no longer exists.");
                    }
                }
                else
                {
                    errors.Add(datasetIdentifier, e.Message.Trim());
                }
            }
            return success;
        }

        /// <summary>
        /// A 404 yields false (the default bool) instead of an exception.
        /// </summary>
        public bool DisassociateAppFromDataset(Guid exisitingDatsetIdentifier)
        {
            return ServiceCallWrapper(exisitingDatsetIdentifier, client =>client.DisassociateAppFromDataset(), true);
        }

        public bool IsAuthorised()
        {
            return _authorisationManager.IsAuthorised;
        }

        public bool ClearAuthorisationManager()
        {
            return _authorisationManager.ClearAuthorisationManager();
        }

        public void ClearAccessTokens()
        {
            _authorisationManager.ClearAccessTokens();
        }

        /// <summary>
        /// Always asks the authorisation manager for a token; any reuse of an existing token
        /// happens inside that manager.
        /// </summary>
        private void LoginIfRequired()
        {
            _authHeader = _authorisationManager.GetAccessToken();
        }

        /// <summary>
        /// The factory rejects a blank token with an ArgumentException, which the wrapper rethrows
        /// because it is not a web failure.
        /// </summary>
        private ISipsPaymentsServiceAgent CreateClient(Guid? dataset)
        {
            LoginIfRequired(); 
            return _serviceClientFactory.CreateSips(_authHeader, dataset);
        }

        /// <summary>
        /// Returns true for a WebException, a WebException one level down as the inner exception,
        /// or a DiagnosesException. The status stays null when the WebException carries no
        /// HttpWebResponse.
        /// </summary>
        public static bool IsWebException(Exception e, out HttpStatusCode? statusCode)
        {
            statusCode = null;

            if (e is WebException)
            {
                var response = (WebException)e;
                statusCode = (response.Response as HttpWebResponse)?.StatusCode;
                return true;
            }

            if (e.InnerException != null && e.InnerException is WebException)
            {
                var response = (WebException)e.InnerException;
                statusCode = (response.Response as HttpWebResponse)?.StatusCode;
                return true;
            }
            // Reached only when neither the exception nor its direct inner exception is a
            // WebException.
            var diagnoses = e as DiagnosesException;
            if (diagnoses != null)
            {
                statusCode = diagnoses.HttpStatusCode;
                return true;
            }

            return false;
        }

        /// <summary>
        /// User-facing messages for translated status codes; only 403 has an entry, and only the
        /// 403 branch reads it.
        /// </summary>
        private static readonly Dictionary<HttpStatusCode, string> StatusCodeMessages = new Dictionary<HttpStatusCode, string>
        {
            {HttpStatusCode.Forbidden, "This Sage account user isn't associated with this Salary Payments company."},
        };
    }
}
