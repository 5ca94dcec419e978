namespace Sage.IntegratedPayments.Service.Client
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Sage.Framework.SData;

    /// <summary>
    /// The Integrated Payments Service client
    /// </summary>
    public interface ISipsServiceClient
    {
        /// <summary>
        /// Supplies the authorisation header, dataset id and application identifier. A Guid dataset
        /// id cannot be null, only Guid.Empty.
        /// </summary>
        void Initialise(string authorisationHeader, Guid datasetId, string applicationIdentifier);

        /// <summary>
        /// The authorization header value is fixed for the lifetime of the service
        /// unless the header value is reasserted.  This means all messages
        /// delivered to SIPS effectively have the same owner.
        /// </summary>
        string AuthorizationHeader { get; set; }

        /// <summary>
        /// Creditor resource
        /// </summary>
        Creditor GetCreditor(Guid creditorId);

        /// <summary>
        /// Creditors resource
        /// </summary>
        Creditor GetCreditor(Guid creditorId, QueryParameters query);

        /// <summary>
        /// Get a list of Creditors.
        /// 
        /// Modifies the QueryParameters FromDate to exclude any creditors that were equal to that period.  FromDate is exclusive of the start.
        /// </summary>
        IEnumerable<Creditor> GetCreditors(QueryParameters query);

        /// <summary>
        /// Lists creditors with cancellation support but no date filter and no watermark. Use the
        /// overloads with an out watermark to fetch only changes since a previous call.
        /// </summary>
        IEnumerable<Creditor> GetCreditors(CancellationToken cancel);

        /// <summary>
        /// Get a list of creditors modified since the last call.
        /// </summary>
        /// <param name="cancel">Cancellation token</param>
        /// <param name="watermark">Watermark to start the list from</param>
        IEnumerable<Creditor> GetCreditors(CancellationToken cancel, out DateTime watermark);

        /// <summary>
        /// Get a list of creditors starting from a specific date.
        /// </summary>
        /// <param name="cancel">Cancellation token</param>
        /// <param name="fromDate">Date to start the list from (for example the last time this method was called)</param>
        /// <param name="watermark"></param>
        /// <returns></returns>
        IEnumerable<Creditor> GetCreditors(CancellationToken cancel, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// Get all creditors with a custom query, cancellation support, and a return value watermark.
        /// </summary>
        /// <param name="query">Query parameters for the request.</param>
        /// <param name="cancel">Cancellation token</param>
        /// <param name="fromDate">Date to start the list from (for example the last time this method was called)</param>
        /// <param name="watermark">Out parameter gielding the watermark value that should be sent with the next request.</param>
        /// <returns>An enumeration of creditors.</returns>
        IEnumerable<Creditor> GetCreditors(QueryParameters query, CancellationToken cancel, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// List open ended end point for getting creditors.  
        /// 
        /// Use the overloads with Watermark to iterate through modification history over repeated calls.
        /// </summary>
        IEnumerable<Creditor> GetCreditors();

        /// <summary>
        /// Get a list of creditors modified since the last call.
        /// </summary>
        IEnumerable<Creditor> GetCreditors(out DateTime watermark);

        /// <summary>
        /// Get creditors with a custom query.
        /// </summary>
        /// <param name="query">Query parameters for the request.</param>
        /// <param name="watermark">Out parameter yielding the watermark value that should be sent with the next request.</param>
        /// <returns>An enumeration of creditors.</returns>
        IEnumerable<Creditor> GetCreditors(QueryParameters query, out DateTime watermark);

        /// <summary>
        /// Get creditors based on SData style page and count parameters. 
        /// This method is a convenience routine that exactly translates to a call to the REST API with a query using $startIndex and $count parameters.
        /// </summary>
        /// <param name="startIndex">Starting index of creditor being retreived</param>
        /// <param name="pageSize">Number of creditors per page</param>
        /// <returns>Enumeration of creditors based on startIndex/pageSize pagination.</returns>
        IEnumerable<Creditor> GetCreditors(int startIndex, int pageSize);

        /// <summary>
        /// Post a creditor without an associated contract.
        /// 
        /// Note that the use of SDataEntryStatus.IsActive is deprecated
        /// </summary>
        Creditor PostCreditor(Creditor creditor);

        /// <summary>
        /// Post a standalone creditor
        /// 
        /// Note that the use of SDataEntryStatus.IsActive is deprecated
        /// </summary>
        SDataObjectT<Creditor> PostCreditor(SDataObjectT<Creditor> creditor);

        /// <summary>
        /// Same as PostCreditor(SDataObjectT&lt;Creditor&gt;), but with a cancellation token. The
        /// result stays wrapped in SDataObjectT, unlike the overload that takes a bare Creditor. As
        /// with the other creditor posts, use of SDataEntryStatus.IsActive is deprecated.
        /// </summary>
        SDataObjectT<Creditor> PostCreditor(SDataObjectT<Creditor> creditor, CancellationToken cancel);

        /// <summary>
        /// Post creditors - up to your creditor limit.
        /// 
        /// Note that the use of SDataEntryStatus.IsActive is deprecated
        /// </summary>
        SDataObjectCollection<Creditor> PostCreditors(SDataObjectCollection<Creditor> creditors);

        /// <summary>
        /// Post creditors - up to your creditor limit.
        /// 
        /// Note that the use of SDataEntryStatus.IsActive is deprecated
        /// </summary>
        SDataObjectCollection<Creditor> PostCreditors(SDataObjectCollection<Creditor> creditors, CancellationToken cancel);

        /// <summary>
        /// Submits a Creditor update to the service.
        /// 
        /// Note that the use of SDataEntryStatus.IsActive is deprecated
        /// </summary>
        Creditor PutCreditor(Creditor creditor);

        /// <summary>
        /// Submits a Creditor update to the service.
        /// 
        /// Note that the use of SDataEntryStatus.IsActive is deprecated
        /// </summary>
        SDataObjectT<Creditor> PutCreditor(SDataObjectT<Creditor> creditor, CancellationToken cancel);

        /// <summary>
        /// GETs a single credit transfer object
        /// </summary>
        CreditTransferTransaction GetCreditTransferTransaction(Guid transactionId);

        /// <summary>
        /// GETs a single credit transfer object
        /// </summary>
        CreditTransferTransaction GetCreditTransferTransaction(Guid transactionId, QueryParameters query);

        /// <summary>
        /// GETs a single credit transfer object
        /// </summary>
        CreditTransferTransaction GetCreditTransferTransaction(Guid transactionId, QueryParameters query, CancellationToken cancel);

        /// <summary>
        /// POSTs a single credit transfer request.
        /// </summary>
        CreditTransferTransaction PostCreditTransferTransaction(CreditTransferTransaction transaction);

        /// <summary>
        /// POSTs a single credit transfer request.
        /// </summary>
        SDataObjectT<CreditTransferTransaction> PostCreditTransferTransaction(SDataObjectT<CreditTransferTransaction> transaction);

        /// <summary>
        /// POSTs a single credit transfer request.
        /// </summary>
        SDataObjectT<CreditTransferTransaction> PostCreditTransferTransaction(SDataObjectT<CreditTransferTransaction> transaction, CancellationToken cancel);

        /// <summary>
        /// PUTs a single credit transfer request.
        /// </summary>
        CreditTransferTransaction PutCreditTransferTransaction(CreditTransferTransaction transaction);

        /// <summary>
        /// PUTs a single credit transfer request.
        /// </summary>
        SDataObjectT<CreditTransferTransaction> PutCreditTransferTransaction(SDataObjectT<CreditTransferTransaction> transferRequest, CancellationToken cancel);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions();

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query, CancellationToken cancel);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query, CancellationToken cancel, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(CancellationToken cancel);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(CancellationToken cancel, DateTime fromDate);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(CancellationToken cancel, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(QueryParameters query);

        /// <summary>
        /// GETs credit transfer query results
        /// </summary>
        IEnumerable<CreditTransferTransaction> GetCreditTransferTransactions(int startIndex, int pageSize);

        /// <summary>
        /// GET my datasets.
        /// </summary>
        IEnumerable<Dataset> GetMyDatasets();

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(QueryParameters query, CancellationToken cancel);

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(QueryParameters query, CancellationToken cancel, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(CancellationToken cancel);

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(CancellationToken cancel, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports();

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(QueryParameters query);

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(int startIndex, int pageSize);

        /// <summary>
        /// GETs funding payment report query results
        /// </summary>
        IEnumerable<FundingPaymentTransactionReport> GetFundingPaymentTransactionReports(int startIndex, int pageSize, DateTime fromDate, out DateTime watermark);

        /// <summary>
        /// GETs the current rate card
        /// </summary>
        CurrentRateCard GetCurrentRateCard();

        /// <summary>
        /// Associate app with dataset
        /// </summary>
        bool AssociateAppWithDataset();

        /// <summary>
        /// Disassociate app from dataset
        /// </summary>
        bool DisassociateAppFromDataset();
    }

    /// <summary>
    /// An extended client api with dataset tag support.
    /// </summary>
    public interface ISipsServiceClient2 : ISipsServiceClient
    {
        /// <summary>
        /// Gets our associated datasets including a list of tags for each dataset.
        /// </summary>
        IEnumerable<Dataset> GetMyDatasetsWithTags();

        /// <summary>
        /// Associate app with dataset
        /// </summary>
        bool AssociateAppWithDataset(string tags);
    }
}
