using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Service.Client.Extensions;
using Sage.IntegratedPayments.Service.Client.Properties;
using Sage.Framework;
using Sage.IntegratedPayments.Service.Model;
using Sage.Framework.Threading;

namespace Sage.IntegratedPayments.Service.Client
{
    /// <summary>
    /// The Service Client for the Sage Integrated Payments Service
    /// </summary>
    public class SIPSServiceClient : ISipsServiceClient2, ISipsServiceClient
    {
        private const string RateLimitHeader = "RateLimit-Limit";
        private const string Creditors = "creditors";
        private const string CreditorsPostBatch = "creditors/$batch";
        private const string CreditorItem = "creditors/{0}";
        private const string CreditTransferRequestTransaction = "credittransfertransactions";
        private const string CreditTransferRequestTransactionItem = "credittransfertransactions/{0}";
        private const string FundingPaymentTransactionReport = "banktransactionreport";
        private string ApplicationIdentifier;
        private const int RetrievePageSize = 50;
        private const string DebtorIdentityProviderDebtors = "datasets/MyDatasets";
        private const string CurrentRateCard = "RateCard/Current";

        private const string AssociateAppWithDatasetUrl = "datasets/Associate";
        private const string DisassociateAppFromDatasetUrl = "datasets/Disassociate";

        /// <summary>
        /// This is set alongside DatasetId. URI building reads this field, while the association
        /// checks read DatasetId.
        /// </summary>
        Guid _datasetId = Guid.Empty;

        /// <summary>
        /// One throttler is shared by all instances, so the request rate applies process-wide, not
        /// per client.
        /// </summary>
        private static Throttler _throttle = new Throttler(Settings.Default.ThrottleMaxRequestsPerPeriod, Settings.Default.ThrottlePeriod);

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public SIPSServiceClient()
        {
        }

        /// <summary>
        /// Constructor when using the Debtor documentation generation
        /// </summary>
        /// <param name="authorizationHeader">A valid OAUTH bearer token</param>
        /// <param name="applicationIdentifier">The application identifier</param>
        public SIPSServiceClient(string authorizationHeader, string applicationIdentifier) : this(null, authorizationHeader, Guid.Empty, applicationIdentifier)
        {
        }

        /// <summary>
        /// Constructor when using the Accounting documentation generation
        /// </summary>
        /// <param name="authorizationHeader">A valid OAUTH bearer token</param>
        /// <param name="datasetId">A valid Dataset Id</param>
        /// <param name="applicationIdentifier">The application identifier</param>
        public SIPSServiceClient(string authorizationHeader, Guid datasetId, string applicationIdentifier) : this(null, authorizationHeader, datasetId, applicationIdentifier)
        {
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="baseUri">Object API URL</param>
        /// <param name="authorizationHeader">A valid OAUTH bearer token</param>
        /// <param name="datasetId">A valid Dataset Id</param>
        /// <param name="applicationIdentifier">The application identifier</param>
        public SIPSServiceClient(string baseUri, string authorizationHeader, Guid datasetId, string applicationIdentifier)
        {
            SetProperties(baseUri, authorizationHeader, datasetId, applicationIdentifier);
        }

        /// <summary>
        /// A null or empty baseUri falls back to the configured service URI. The application
        /// identifier is checked only after the other properties are assigned, so a failed call
        /// still leaves the new URI, header and dataset in place.
        /// </summary>
        private void SetProperties(string baseUri, string authorizationHeader, Guid datasetId, string applicationIdentifier)
        {
            if (string.IsNullOrEmpty(baseUri))
                baseUri = Settings.Default.SIPSServiceUri;

            var uri = new SDataUriBuilder(baseUri);

            var path = uri.GetPath();
            _datasetId = datasetId;
            BaseUri = uri.SetPath(path).ToUri();
            AuthorizationHeader = authorizationHeader;
            DatasetId = datasetId;

            if (string.IsNullOrEmpty(applicationIdentifier))
                throw new ArgumentException(Resources.EmptyApplicationIdentifier);

            // Only the SHA-256 hash of the identifier, as Base64, is stored and sent. For any
            // input this gives a 44-character string, because 32 bytes encode to 44 Base64
            // characters.
            ApplicationIdentifier = GetHash(applicationIdentifier);
        }

        /// <summary>
        /// Used to initalise a previously non-initalised client.
        /// </summary>
        /// <param name="authorisationHeader">A valid OAUTH bearer token</param>
        /// <param name="datasetId">A valid Dataset Id</param>
        /// <param name="applicationIdentifier">The application identifier</param>
        public void Initialise(string authorisationHeader, Guid datasetId, string applicationIdentifier)
        {
            // Unlike the constructors, Initialise rejects an empty bearer token up front and
            // always resets the base URI to the configured default.
            if (string.IsNullOrEmpty(authorisationHeader))
                throw new ArgumentException(Resources.EmptyAuthorizationHeader);

            SetProperties(null, authorisationHeader, datasetId, applicationIdentifier);
        }

        private Uri BaseUri { get; set; }

        /// <summary>
        /// A valid OAUTH bearer token string
        /// </summary>
        public string AuthorizationHeader { get; set; }

        private Guid DatasetId { get; set; }

        #region Specific Methods with Generic Wrappers

        #region Synchronise

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from a given dataset, for use with synchronisation.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns>An IEnumerable paged list of Creditor objects</returns>
        public IEnumerable<Creditor> GetCreditors(CancellationToken cancel)
        {
            // The watermark is discarded; the out overload exists so callers who need it can get
            // it.
            DateTime watermark;
            return GetCreditors(cancel, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from a given dataset, for use with synchronisation.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of Creditor objects</returns>
        public IEnumerable<Creditor> GetCreditors(CancellationToken cancel, out DateTime watermark)
        {
            return GetCreditors(cancel, DateTime.MinValue, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of Creditor objects</returns>
        public IEnumerable<Creditor> GetCreditors(CancellationToken cancel, DateTime fromDate, out DateTime watermark)
        {
            return GetCreditors(null, cancel, fromDate, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="query">Can be used to override the from date in the event a from date is used</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of Creditor objects</returns>
        public IEnumerable<Creditor> GetCreditors(QueryParameters query, CancellationToken cancel, DateTime fromDate, out DateTime watermark)
        {
            if (query == null)
                query = new QueryParameters();

            // Adding the from date changes the caller's query object, and GetPagedLoad later
            // advances its StartIndex too. Reusing a query across calls carries that state
            // forward.
            query.ApplyFromDate(fromDate);

            var w = new Watermark();
            // ForceFirst is applied so the first page request runs now rather than on first
            // enumeration, which lets the watermark below hold a value before return.
            var creditors = GetPagedLoad<Creditor, Creditor>(query, cancel, GetBaseUriWithDataset(Creditors), w).ForceFirst();
            // The watermark is read once, right after ForceFirst. It is the first page's Updated
            // time in UTC, or the default DateTime if no page succeeded.
            watermark = w.Value;
            return creditors;
        }

        #endregion

        #region Write


        /// <summary>
        /// Write a creditor object
        /// </summary>
        /// <param name="creditor">The creditor object to write</param>
        public SDataObjectT<Creditor> PostCreditor(SDataObjectT<Creditor> creditor)
        {
            return PostCreditor(creditor, CancellationToken.None);
        }

        /// <summary>
        /// Write a creditor object
        /// </summary>
        /// <param name="creditor">The creditor object to write</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        public SDataObjectT<Creditor> PostCreditor(SDataObjectT<Creditor> creditor, CancellationToken cancel)
        {
            // The cancel argument is not passed on; this post always runs with
            // CancellationToken.None.
            return PostObject(creditor, GetBaseUriWithDataset(Creditors), CancellationToken.None);
        }

        /// <summary>
        /// Write multiple Creditor objects
        /// </summary>
        /// <param name="creditors">The creditor object to write</param>
        public SDataObjectCollection<Creditor> PostCreditors(SDataObjectCollection<Creditor> creditors)
        {
            return PostCreditors(creditors, CancellationToken.None);
        }

        /// <summary>
        /// Write multiple Creditors
        /// </summary>
        /// <param name="creditors">The Creditor object to write</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        public SDataObjectCollection<Creditor> PostCreditors(SDataObjectCollection<Creditor> creditors, CancellationToken cancel)
        {
            // Splits the collection into chunks of MaxPostBatchSize and posts each chunk to
            // creditors/$batch as a separate task, then merges the returned resources. For
            // example, 250 creditors with a batch size of 100 become three posts of 100, 100 and
            // 50.
            if (creditors == null)
                throw new ArgumentNullException(Resources.NullCreditorCollection);

            var uriBuilder = new SDataUriBuilder(GetBaseUriWithDataset());
            var path = uriBuilder.GetPath();
            path.Append(CreditorsPostBatch);
            uriBuilder.SetPath(path);

            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);

            var collectionUriPath = new SDataUriBuilder(GetBaseUriWithDataset()).GetPath();
            collectionUriPath.Append(Creditors);

            // Each item is marked as a POST to the plain creditors collection URL so the batch
            // endpoint knows what operation to apply to it.
            foreach (var creditor in creditors.Resources)
            {
                creditor.HttpMethod = RequestVerb.POST;
                creditor.Url = collectionUriPath.ToString();
            }

            var tasks = new List<Task<RequestT<PostObjectsOperation<SDataObjectCollection<Creditor>, Creditor>>>>();

            // break the creditors into smaller payloads and POST each as an asynchronous task
            var count = creditors.Resources.Count();
            // A MaxPostBatchSize of 0 would never advance the index and loop forever, so the
            // setting must be at least 1.
            for (var index = 0; index < count; index = index + Settings.Default.MaxPostBatchSize)
            {
                // Each chunk is materialised before its task starts, so the lambda holds its own
                // slice rather than the loop variable index.
                var creditorBatch = new SDataObjectCollection<Creditor>(creditors.Resources.Skip(index).Take(Settings.Default.MaxPostBatchSize));
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    return this.RunThrottledMethod(() =>
                    {
                        var request = new RequestT<PostObjectsOperation<SDataObjectCollection<Creditor>, Creditor>>(uriBuilder.ToUri(), new PostObjectsOperation<SDataObjectCollection<Creditor>, Creditor>(creditorBatch));
                        request.AuthorizationHeader = AuthorizationHeader;
                        var t = request.SendAsync(cancel);
                        t.Wait();
                        return t.Result;
                    });
                }));
            }

            // wait for all the tasks to complete
            Task.WaitAll(tasks.ToArray());

            // synthesise the results from the multiple POSTs
            var results = new List<SDataObjectT<Creditor>>();
            foreach (var task in tasks)
            {
                if (task.IsFaulted)
                    Trace.WriteLine(Resources.PostBatchTaskFailed);
                else
                {
                    var result = task.Result.Operation.Response;
                    // A successful chunk with no response or no resources aborts the whole merge,
                    // even though other chunks may already have been written on the server.
                    if (result == null || result.Resources == null)
                        throw new InvalidOperationException();
                    results.AddRange(result.Resources);
                }
            }

            // send the consolidated results back to the caller
            return new SDataObjectCollection<Creditor>(results);
        }

        /// <summary>
        /// Update a Creditor object
        /// </summary>
        /// <param name="creditor">The Creditor object to update</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        public SDataObjectT<Creditor> PutCreditor(SDataObjectT<Creditor> creditor, CancellationToken cancel)
        {
            // The payload's UUID forms the item URL. A null creditor or payload throws before any
            // validation in PutObject.
            return PutObject(creditor, GetBaseUriWithDataset(string.Format(CreditorItem, creditor.Payload.UUID)), CancellationToken.None);
        }

        #endregion

        #region Read


        /// <summary>
        /// Retrieve a CreditorItem by its UUID property
        /// </summary>
        /// <param name="creditorId">The Creditor's UUID</param>
        public Creditor GetCreditor(Guid creditorId)
        {
            return GetCreditor(creditorId, new QueryParameters());
        }

        /// <summary>
        /// Retrieve a CreditorItem by its UUID property, using a query
        /// </summary>
        /// <param name="creditorId">The Creditor's UUID</param>
        /// <param name="query">The query parameters</param>
        public Creditor GetCreditor(Guid creditorId, QueryParameters query)
        {
            // An empty Guid is rejected so the request never targets the bare collection path.
            if (creditorId.Equals(Guid.Empty))
                throw new ArgumentException(Resources.EmptyId);

            return GetObject<Creditor, Creditor>(query, CancellationToken.None, GetBaseUriWithDataset(string.Format(CreditorItem, creditorId)));
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from Sage Integrated Payments Service.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        public IEnumerable<Creditor> GetCreditors()
        {
            return GetCreditors(CancellationToken.None);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from Sage Integrated Payments Service.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        public IEnumerable<Creditor> GetCreditors(out DateTime watermark)
        {
            return GetCreditors(CancellationToken.None, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from Sage Integrated Payments Service.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="startIndex">The start of the set to retrieve</param>
        /// <param name="pageSize">The number of entities to retrieve</param>
        public IEnumerable<Creditor> GetCreditors(int startIndex, int pageSize)
        {
            return GetCreditors(new QueryParameters { StartIndex = startIndex, Count = pageSize });
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from Sage Integrated Payments Service.
        /// </summary>
        /// <param name="query">Query object.  Can be used to limit the set but also the from date hard limits the query.</param>
        public IEnumerable<Creditor> GetCreditors(QueryParameters query)
        {
            DateTime watermark;
            return GetCreditors(query, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Creditors from Sage Integrated Payments Service.
        /// </summary>
        /// <param name="query">Query object.  Can be used to limit the set but also the from date hard limits the query.</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        public IEnumerable<Creditor> GetCreditors(QueryParameters query, out DateTime watermark)
        {
            return GetCreditors(query, CancellationToken.None, DateTime.MinValue, out watermark);
        }

        #endregion

        #region Write

        /// <summary>
        /// Write a creditor object
        /// </summary>
        /// <param name="creditor">The creditor object to write</param>
        public Creditor PostCreditor(Creditor creditor)
        {
            var contract = creditor.ToContract(true);
            var response = PostCreditor(new SDataObjectT<Creditor>(contract));
            return response.Payload;
        }

        public Creditor PutCreditor(Creditor creditor)
        {
            var contract = creditor.ToContract(true);
            var response = PutCreditor(new SDataObjectT<Creditor>(contract), CancellationToken.None);
            return response.Payload;
        }

        #endregion

        #endregion

        #region Credit Transfer Transaction

        #region Synchronise

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from a given dataset, for use with synchronisation.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns>An IEnumerable paged list of CreditTransferTransaction objects</returns>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(CancellationToken cancel)
        {
            DateTime watermark;
            return GetCreditTransferTransactions(cancel, DateTime.MinValue, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <returns>An IEnumerable paged list of CreditTransferTransaction objects</returns>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(CancellationToken cancel, DateTime fromDate)
        {
            DateTime watermark;
            return GetCreditTransferTransactions(cancel, fromDate, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of CreditTransferTransaction objects</returns>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(CancellationToken cancel, DateTime fromDate, out DateTime watermark)
        {
            return GetCreditTransferTransactions(null, cancel, fromDate, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from a given dataset, for use with synchronisation.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="query">The SData Query paramaters</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns>An IEnumerable paged list of CreditTransferTransaction objects</returns>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query, CancellationToken cancel)
        {
            DateTime watermark;
            return GetCreditTransferTransactions(query, cancel, DateTime.MinValue, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from a given dataset, for use with synchronisation.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="query">The SData Query paramaters</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of CreditTransferTransaction objects</returns>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query, out DateTime watermark)
        {
            return GetCreditTransferTransactions(query, CancellationToken.None, DateTime.MinValue, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="query">Can be used to override the from date in the event a from date is used</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of CreditTransferTransaction objects</returns>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query, CancellationToken cancel, DateTime fromDate, out DateTime watermark)
        {
            if (query == null)
                query = new QueryParameters();

            query.ApplyFromDate(fromDate);

            var w = new Watermark();
            var transactions = GetPagedLoad<CreditTransferTransaction, CreditTransferTransaction>(query, cancel, GetBaseUriWithDataset(CreditTransferRequestTransaction), w).ForceFirst();
            watermark = w.Value;
            return transactions;
        }

        #endregion

        #region Write

        /// <summary>
        /// Update an CreditTransferTransaction object
        /// </summary>
        /// <param name="transferRequest">The Credit Transfer request data, incorporating the transaction object to update</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns></returns>
        public SDataObjectT<CreditTransferTransaction> PutCreditTransferTransaction(SDataObjectT<CreditTransferTransaction> transferRequest, CancellationToken cancel)
        {
            // The PUT goes to the collection URL, not to an item URL with the transaction id.
            return PutObject(transferRequest, GetBaseUriWithDataset(CreditTransferRequestTransaction), cancel);
        }

        /// <summary>
        /// Write an CreditTransferTransaction object
        /// </summary>
        /// <param name="transaction">The CreditTransferTransaction object to write</param>
        /// <returns></returns>
        public SDataObjectT<CreditTransferTransaction> PostCreditTransferTransaction(SDataObjectT<CreditTransferTransaction> transaction)
        {
            return PostCreditTransferTransaction(transaction, CancellationToken.None);
        }

        /// <summary>
        /// Write an CreditTransferTransaction object
        /// </summary>
        /// <param name="transaction">The CreditTransferTransaction object to write</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns></returns>
        public SDataObjectT<CreditTransferTransaction> PostCreditTransferTransaction(SDataObjectT<CreditTransferTransaction> transaction, CancellationToken cancel)
        {
            return PostObject(transaction, GetBaseUriWithDataset(CreditTransferRequestTransaction), cancel);
        }

        #endregion

        #region Read

        /// <summary>
        /// Retrieve an CreditTransferTransaction by its UUID property
        /// </summary>
        /// <param name="transactionId">The CreditTransferTransaction's UUID</param>
        public CreditTransferTransaction GetCreditTransferTransaction(Guid transactionId)
        {
            return GetCreditTransferTransaction(transactionId, new QueryParameters(), CancellationToken.None);
        }

        /// <summary>
        /// Retrieve an CreditTransferTransaction by its UUID property, using a query
        /// </summary>
        /// <param name="transactionId">The CreditTransferTransaction's UUID</param>
        /// <param name="query">The query parameters</param>
        public CreditTransferTransaction GetCreditTransferTransaction(Guid transactionId, QueryParameters query)
        {
            return GetCreditTransferTransaction(transactionId, query, CancellationToken.None);
        }

        /// <summary>
        /// Retrieve an CreditTransferTransaction by its UUID property, using a query
        /// </summary>
        /// <param name="transactionId">The CreditTransferTransaction's UUID</param>
        /// <param name="query">The query parameters</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        public CreditTransferTransaction GetCreditTransferTransaction(Guid transactionId, QueryParameters query, CancellationToken cancel)
        {
            if (transactionId.Equals(Guid.Empty))
                throw new ArgumentException(Resources.EmptyId);

            return GetObject<CreditTransferTransaction, CreditTransferTransaction>(query, cancel, GetBaseUriWithDataset(string.Format(CreditTransferRequestTransactionItem, transactionId)));
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from Sage Integrated Payments Service.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions()
        {
            return GetCreditTransferTransactions(CancellationToken.None);
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from Sage Integrated Payments Service.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="startIndex">The start of the set to retrieve</param>
        /// <param name="pageSize">The number of entities to retrieve</param>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(int startIndex, int pageSize)
        {
            return GetCreditTransferTransactions(new QueryParameters { StartIndex = startIndex, Count = pageSize });
        }

        /// <summary>
        /// Asynchronous paged retrieval of CreditTransferTransaction's from Sage Integrated Payments Service.
        /// </summary>
        /// <param name="query">Query object.  Can be used to limit the set but also the from date hard limits the query.</param>
        public IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query)
        {
            return GetCreditTransferTransactions(query, CancellationToken.None);
        }

        #endregion

        #region Write

        /// <summary>
        /// Write an CreditTransferTransaction object
        /// </summary>
        /// <param name="transaction">The CreditTransferTransaction object to write</param>
        /// <returns></returns>
        public CreditTransferTransaction PostCreditTransferTransaction(CreditTransferTransaction transaction)
        {
            var contract = transaction.ToContract();
            var response = PostCreditTransferTransaction(new SDataObjectT<CreditTransferTransaction>(contract));
            return response.Payload;
        }

        public CreditTransferTransaction PutCreditTransferTransaction(CreditTransferTransaction transaction)
        {
            var contract = transaction.ToContract();
            var response = PutCreditTransferTransaction(new SDataObjectT<CreditTransferTransaction>(contract), CancellationToken.None);
            return response.Payload;
        }

        #endregion

        #endregion

        #region Datasets

        /// <summary>
        /// Operation Record
        /// </summary>
        public IEnumerable<Dataset> GetMyDatasets()
        {
            // Datasets are listed from a path outside any dataset, and their watermark is
            // discarded. Enumeration is lazy here because there is no ForceFirst.
            return GetPagedLoad<Dataset, Dataset>(null, CancellationToken.None, GetBaseUriWithResource(DebtorIdentityProviderDebtors), new Watermark());
        }

        /// <summary>
        /// Operation Record
        /// </summary>
        public IEnumerable<Dataset> GetMyDatasetsWithTags()
        {
            // This sends the same request as GetMyDatasets.
            return GetPagedLoad<Dataset, Dataset>(null, CancellationToken.None, GetBaseUriWithResource(DebtorIdentityProviderDebtors), new Watermark());
        }

        /// <summary>
        /// Operation Record
        /// </summary>
        public bool AssociateAppWithDataset()
        {
            return AssociateAppWithDatasetInternal(AssociateAppWithDatasetUrl, null);
        }

        /// <summary>
        /// Operation Record
        /// </summary>
        public bool AssociateAppWithDataset(string tags)
        {
            return AssociateAppWithDatasetInternal(AssociateAppWithDatasetUrl, tags);
        }

        /// <summary>
        /// Operation Record
        /// </summary>
        public bool DisassociateAppFromDataset()
        {
            return AssociateAppWithDatasetInternal(DisassociateAppFromDatasetUrl, null);
        }

        #endregion

        #region Funding Payment Transaction Report

        /// <summary>
        /// Retrieve a paged set of Funding Payment Transaction Reports from a given dataset.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports()
        {
            return GetFundingPaymentTransactionReports(new QueryParameters());
        }

        /// <summary>
        /// Retrieve a paged set of Funding Payment Transaction Reports from Sage Integrated Payments Service.
        /// </summary>
        /// <param name="startIndex">The start of the set to retrieve</param>
        /// <param name="pageSize">The number of entities to retrieve</param>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(int startIndex, int pageSize)
        {
            DateTime watermark;
            return GetFundingPaymentTransactionReports(startIndex, pageSize, DateTime.MinValue, out watermark);
        }

        /// <summary>
        /// Retrieve a paged set of Funding Payment Transaction Reports from Sage Integrated Payments Service.
        /// </summary>
        /// <param name="startIndex">The start of the set to retrieve</param>
        /// <param name="pageSize">The number of entities to retrieve</param>
        /// <param name="fromDate">The date from</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(int startIndex, int pageSize, DateTime fromDate, out DateTime watermark)
        {
            var query = new QueryParameters { StartIndex = startIndex, Count = pageSize };
            return GetFundingPaymentTransactionReports(query, CancellationToken.None, fromDate, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Funding Payment Transaction Reports from a given dataset.
        /// </summary>
        /// <param name="query">Query object.  Can be used to limit the set but also the from date hard limits the query.</param>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(QueryParameters query)
        {
            return GetFundingPaymentTransactionReports(query, CancellationToken.None);
        }

        #region Synchronise

        /// <summary>
        /// Asynchronous paged retrieval of Funding Payment Transaction Reports from a given dataset, for use with synchronisation.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns>An IEnumerable paged list of FundingPaymentTransactionReport objects</returns>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(CancellationToken cancel)
        {
            DateTime watermark;
            return GetFundingPaymentTransactionReports(cancel, DateTime.MinValue, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Funding Payment Transaction Reports from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of FundingPaymentTransactionReport objects</returns>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(CancellationToken cancel, DateTime fromDate, out DateTime watermark)
        {
            return GetFundingPaymentTransactionReports(null, cancel, fromDate, out watermark);
        }

        /// <summary>
        /// Asynchronous paged retrieval of Funding Payment Transaction Reports from a given dataset, for use with synchronisation.
        /// The query can be filtered using a from date.  The maximum number of entities that will be 
        /// retrieved and returned to the caller can be limited in the query parameter object.
        /// </summary>
        /// <param name="query">Can be used to override the from date in the event a from date is used</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <param name="fromDate">The date from which to retrieve updated records</param>
        /// <param name="watermark">The Updated date of the last downloaded item</param>
        /// <returns>An IEnumerable paged list of B FundingPaymentTransactionReport objects</returns>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(QueryParameters query, CancellationToken cancel, DateTime fromDate, out DateTime watermark)
        {
            if (query == null)
                query = new QueryParameters();

            query.ApplyFromDate(fromDate);

            var w = new Watermark();
            var reports = GetPagedLoad<FundingPaymentTransactionReport, FundingPaymentTransactionReport>(query, cancel, GetBaseUriWithDataset(FundingPaymentTransactionReport), w).ForceFirst();
            watermark = w.Value;
            return reports;
        }

        /// <summary>
        /// Asynchronous paged retrieval of Funding Payment Transaction Reports from a given dataset, for use with synchronisation.
        /// The maximum number of entities that will be retrieved and returned to the caller can be limited
        /// in the query parameter object.
        /// </summary>
        /// <param name="query">The SData Query paramaters</param>
        /// <param name="cancel">If a cancellation token is passed in the async operation task will be wrapped with the provided token</param>
        /// <returns>An IEnumerable paged list of FundingPaymentTransactionReport objects</returns>
        public IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(QueryParameters query, CancellationToken cancel)
        {
            DateTime watermark;
            return GetFundingPaymentTransactionReports(query, cancel, DateTime.MinValue, out watermark);
        }

        #endregion

        #endregion

        #region Rate Cards

        /// <summary>
        /// Operation Record
        /// </summary>
        public CurrentRateCard GetCurrentRateCard()
        {
            // The current rate card comes from a path that does not include the dataset.
            return GetObject<CurrentRateCard, CurrentRateCard>(null, CancellationToken.None, GetBaseUriWithResource(CurrentRateCard));
        }

        #endregion

        private string GetHash(string input)
        {
            var data = Encoding.UTF8.GetBytes(input);
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            {
                sha256.ComputeHash(data);
                return Convert.ToBase64String(sha256.Hash);
            }
        }

        #region Helper Methods

        /// <summary>
        /// Requires a token, an application identifier and a non-empty dataset id. It sends a PUT
        /// carrying the hashed application id and optional tags to the dataset-scoped association
        /// URL.
        /// </summary>
        private Task<RequestT<PutObjectOperation<AssociateDatasetCall>>> AssociateAppWithDatasetInternal(CancellationToken cancel, string url, string tags)
        {
            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);

            if (string.IsNullOrEmpty(ApplicationIdentifier))
                throw new ClassNotInitialisedException(Resources.EmptyApplicationIdentifier);

            if (DatasetId == Guid.Empty)
                throw new ClassNotInitialisedException(Resources.EmptyDatasetId);

            var uriBuilder = new SDataUriBuilder(GetBaseUriWithDataset());
            var path = uriBuilder.GetPath();
            path.Append(url);
            uriBuilder.SetPath(path);

            var asElement = new SDataObjectT<AssociateDatasetCall>(new AssociateDatasetCall { ApplicationId = ApplicationIdentifier, Tags = tags });

            var request = new RequestT<PutObjectOperation<AssociateDatasetCall>>(uriBuilder.ToUri(), new PutObjectOperation<AssociateDatasetCall>(asElement));
            request.AuthorizationHeader = AuthorizationHeader;
            return request.SendAsync(cancel);
        }

        private bool AssociateAppWithDatasetInternal(string url, string tags)
        {
            try
            {
                // Blocks on the task. A failure arrives as an AggregateException and is rethrown
                // as its first inner exception.
                var response = AssociateAppWithDatasetInternal(CancellationToken.None, url, tags).Result.Operation.Response;

                if (response == null || response.Payload == null)
                    throw new InvalidOperationException();

                return response.Payload.Response;
            }
            catch (AggregateException ae)
            {
                HandleAggregateException(ae);
                // This is reached only when the AggregateException has no inner exceptions.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Appends the resource directly under the base URI without the dataset segment, for
        /// endpoints that are not scoped to a dataset.
        /// </summary>
        private Uri GetBaseUriWithResource(string resourceToAppend)
        {
            var uri = new SDataUriBuilder(BaseUri);
            var path = uri.GetPath();
            path.Append(resourceToAppend);
            return uri.SetPath(path).ToUri();
        }

        /// <summary>
        /// With an empty dataset id, the base URI is returned unchanged and resourceToAppend is
        /// dropped. Every dataset-scoped call then hits the bare base URI, regardless of the
        /// resource.
        /// </summary>
        private Uri GetBaseUriWithDataset(string resourceToAppend)
        {
            if (_datasetId == Guid.Empty)
                return BaseUri;

            var uri = new SDataUriBuilder(BaseUri);
            var path = uri.GetPath();
            path.Append(_datasetId.ToString());

            if (!string.IsNullOrEmpty(resourceToAppend))
                path.Append(resourceToAppend);

            return uri.SetPath(path).ToUri();
        }

        private Uri GetBaseUriWithDataset()
        {
            return GetBaseUriWithDataset(string.Empty);
        }

        /// <summary>
        /// Unwraps and rethrows only the first inner exception, dropping the others. If there are
        /// none, it returns normally and callers fall back to their null or false result.
        /// </summary>
        private void HandleAggregateException(AggregateException ae)
        {
            var firstException = ae.InnerExceptions.FirstOrDefault();
            if (firstException != null)
                throw firstException;
        }

        private Task<RequestT<GetObjectsOperation<T>>> GetPage<T>(QueryParameters query, CancellationToken cancel, Uri uri) where T : class, new()
        {
            // A StartIndex below 0 is rejected; a null StartIndex is allowed, and the query is
            // serialised into the page URI.
            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);

            if (query == null)
                query = new QueryParameters();
            else
            {
                if (query.StartIndex < 0)
                    throw new ArgumentException(Resources.QueryStartIndexIncorrectlySupplied);
            }

            var builder = new SDataUriBuilder(uri);
            builder.SetQuery(query.ToSDataUriQuery());

            var request = new RequestT<GetObjectsOperation<T>>(builder.ToUri(), new GetObjectsOperation<T>());
            request.AuthorizationHeader = AuthorizationHeader;
            return request.SendAsync(cancel);
        }

        private I GetObject<I, T>(QueryParameters query, CancellationToken cancel, Uri uri) where I : class where T : class, new()
        {
            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);

            if (query == null)
                query = new QueryParameters();

            var builder = new SDataUriBuilder(uri);
            builder.SetQuery(query.ToSDataUriQuery());

            var request = new RequestT<GetObjectOperation<T>>(builder.ToUri(), new GetObjectOperation<T>());
            request.AuthorizationHeader = AuthorizationHeader;

            try
            {
                return RunThrottledMethod(() =>
                {
                    var t = request.SendAsync(cancel);
                    t.Wait();
                    // Returns null instead of throwing for cancelled, faulted or
                    // unsuccessful-status requests, and also when the payload is not of type I.
                    return t.IsCanceled || t.IsFaulted ? null : t.Result.Operation.IsStatusSuccessful() ? (t.Result.Operation.Response.Payload as I) : null;
                });
            }
            catch (AggregateException ae)
            {
                HandleAggregateException(ae);
                return null;
            }
        }

        /// <summary>
        /// Lazily yields items page by page; nothing is sent until the caller starts enumerating.
        /// Each page request is throttled and retried on 429. Stops when a page returns fewer or
        /// more than RetrievePageSize items, when query.Count items have been yielded, or when a
        /// page is cancelled or faulted. Note that query is mutated: StartIndex advances across
        /// pages.
        /// </summary>
        private IEnumerable<I> GetPagedLoad<I, T>(QueryParameters query, CancellationToken cancel, Uri uri, Watermark watermark) where I : class where T : class, new()
        {
            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);

            if (query == null)
                query = new QueryParameters();

            bool initialPageRetrieved = true;

            Func<Task<RequestT<GetObjectsOperation<T>>>> getPage = () =>
            {
                var t = GetPage<T>(query, cancel, uri);
                t.Wait();
                return t;
            };

            var count = 0;
            var retrieved = 0;

            // A null StartIndex is set to 0 so the page arithmetic below always has a value to add
            // to.
            if (!query.StartIndex.HasValue)
                query.StartIndex = 0;

            while (true)
            {
                Task<RequestT<GetObjectsOperation<T>>> pageTask = null;
                try
                {
                    // The page fetch is wrapped in the throttle so each page counts against the
                    // shared rate limit and gets the 429 retry. Other AggregateExceptions are
                    // rethrown as their first inner exception.
                    pageTask = RunThrottledMethod(getPage);
                }
                catch (AggregateException ae)
                {
                    HandleAggregateException(ae);
                    yield break;
                }

                // A cancelled or faulted page ends enumeration silently, so callers get a
                // shortened sequence instead of an exception.
                if (pageTask.IsCanceled || pageTask.IsFaulted)
                    yield break;
                else
                {
                    count = 0;

                    SDataObjectCollection<T> page;
                    if (pageTask.Result.Operation.IsStatusSuccessful())
                    {
                        page = pageTask.Result.Operation.Response;
                        var items = page.Resources.Select(source => source.Payload as I).ToList();

                        // The watermark is taken only from the first page's Updated value and
                        // converted to UTC. Later pages never change it, so callers see it only
                        // after the first page has been fetched.
                        if (initialPageRetrieved)
                        {
                            // Arguably this assumes page is sorted by Updated asc
                            watermark.Value = DateTime.SpecifyKind(page.Updated, DateTimeKind.Utc);

                            initialPageRetrieved = false;
                        }

                        foreach (var item in items)
                        {
                            retrieved++;
                            yield return item;

                            // Count caps the total items yielded across all pages, not the size of
                            // each page. For example, Count 120 yields two full pages of 50 and
                            // then 20 items from the third.
                            if (query.Count.HasValue && retrieved >= query.Count.Value)
                                yield break;
                        }

                        count = page.Resources.Length;
                    }

                    // The next StartIndex always advances by RetrievePageSize (50), not by the
                    // number of items returned. For example, StartIndex 0 becomes 50, then 100.
                    // This assumes the server pages in blocks of 50.
                    var pagestart = query.StartIndex;
                    // Need to hard set this search query during the synchroniisaton process
                    query.StartIndex = pagestart == null ? (long?)null : (pagestart.Value + RetrievePageSize);

                    // A short page (for example 23 items) marks the last page. An unsuccessful
                    // status leaves count at 0, which also ends the loop. A full page of 50 asks
                    // for another, so a total that is an exact multiple of 50 costs one extra
                    // request that returns an empty page.
                    if (count != RetrievePageSize)
                        yield break;
                }
            }
        }

        /// <summary>
        /// A null result means the request was cancelled or faulted, or the status was
        /// unsuccessful. Errors wrapped in AggregateException surface as their first inner
        /// exception.
        /// </summary>
        private SDataObjectT<T> PostObject<T>(SDataObjectT<T> objectToPost, Uri uri, CancellationToken cancel) where T : class, new()
        {
            if (objectToPost == null)
                throw new ArgumentNullException(Resources.NullObjectPosted);

            if (uri == null)
                throw new ArgumentNullException(Resources.NullUri);

            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);
            
            var builder = new SDataUriBuilder(uri);

            var request = new RequestT<PostObjectOperation<T>>(builder.ToUri(), new PostObjectOperation<T>(objectToPost));
            request.AuthorizationHeader = AuthorizationHeader;

            try
            {
                return RunThrottledMethod(() =>
                {
                    var t = request.SendAsync(cancel);
                    t.Wait();
                    return t.IsCanceled || t.IsFaulted ? null : t.Result.Operation.IsStatusSuccessful() ? t.Result.Operation.Response : null;
                });
            }
            catch (AggregateException ae)
            {
                HandleAggregateException(ae);
                return null;
            }
        }

        /// <summary>
        /// This follows the same null and error rules as PostObject, but sends a PUT.
        /// </summary>
        private SDataObjectT<T> PutObject<T>(SDataObjectT<T> objectToPut, Uri uri, CancellationToken cancel) where T : class, new()
        {
            if (objectToPut == null)
                throw new ArgumentNullException(Resources.NullObjectPut);

            if (uri == null)
                throw new ArgumentNullException(Resources.NullUri);

            if (string.IsNullOrEmpty(AuthorizationHeader))
                throw new ClassNotInitialisedException(Resources.EmptyAuthorizationHeader);

            var builder = new SDataUriBuilder(uri);

            var request = new RequestT<PutObjectOperation<T>>(builder.ToUri(), new PutObjectOperation<T>(objectToPut));
            request.AuthorizationHeader = AuthorizationHeader;

            try
            {
                return RunThrottledMethod(() =>
                {
                    var t = request.SendAsync(cancel);
                    t.Wait();
                    return t.IsCanceled || t.IsFaulted ? null : t.Result.Operation.IsStatusSuccessful() ? t.Result.Operation.Response : null;
                });
            }
            catch (AggregateException ae)
            {
                HandleAggregateException(ae);
                return null;
            }
        }

        #region Throttling

        /// <summary>
        /// Waits on the shared static throttle once, then calls method up to
        /// MaxRetryThrottledMethodAttempts times. Only an AggregateException whose first inner
        /// exception is a WebException with TooManyRequestsStatus is retried; anything else
        /// propagates at once. The final 429 attempt rethrows the AggregateException. If the
        /// attempt count is 0 or less, the loop never runs and ThrottleFailed is thrown.
        /// </summary>
        private T RunThrottledMethod<T>(Func<T> method)
        {
            _throttle.WaitIfTooFast();

            for (var attempt = 0; attempt < Settings.Default.MaxRetryThrottledMethodAttempts; attempt++)
            {
                try
                {
                    var result = method();
                    return result;
                }
                catch (AggregateException ae)
                {
                    var webException = ae.InnerExceptions[0] as WebException;
                    if (null != webException && webException.Response is HttpWebResponse && ((HttpWebResponse)webException.Response).StatusCode == Request.TooManyRequestsStatus)
                    {
                        if (attempt == Settings.Default.MaxRetryThrottledMethodAttempts - 1)
                            throw;

                        int rateLimit;
                        // When the 429 response carries a numeric RateLimit-Limit header, the
                        // shared throttle is resized to that many requests per ThrottlePeriod.
                        // Because _throttle is static, this affects every client instance in the
                        // process.
                        if (int.TryParse(webException.Response.Headers[RateLimitHeader], out rateLimit))
                        {
                            _throttle.ResizeRate(rateLimit, Settings.Default.ThrottlePeriod);
                        }

                        // Sleeps one full throttle period before retrying. The initial
                        // WaitIfTooFast is not repeated on retries, so this sleep is the only
                        // back-off between attempts.
                        Thread.Sleep(Settings.Default.ThrottlePeriod);
                    }
                    else
                        throw;
                }
            }

            // This is reached only when MaxRetryThrottledMethodAttempts is 0 or less.
            throw new Exception(Resources.ThrottleFailed);
        }

        #endregion
    }
}
