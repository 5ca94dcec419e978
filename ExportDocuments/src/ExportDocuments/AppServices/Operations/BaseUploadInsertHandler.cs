/*
 * Uploads employee items to an external service. Items the id cache does not know are inserted,
 * and known items are updated; subclasses supply the data, the cache and the actual insert and
 * update calls. InsertOrUpdate gets a bearer token if none is given, calls PrepareOperation,
 * builds the cache when DoesCacheExist reports none, then fetches items through GetData and splits
 * them with IsInIdCache. New items go through BatchInsert in pages, and known items go to Update
 * one at a time; any item whose update leaves the result failing is retried through BatchInsert.
 * Errors travel in the Result's validation collection, which PrepareOperation also exposes to
 * subclasses as Log, and CleanDown runs last unless an early return skipped it.
 */
using SDK.API.Interfaces;
using IValidationResult = SDK.API.Interfaces.IValidationResult;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using Common.Services.Extensions;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;
using ExportDocuments.AppServices.Interfaces.Enums;
using ExportDocuments.AppServices.Operations.Utilities;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies;
using ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExportDocuments.AppServices.Operations
{
    /// <summary>
    /// T must be a reference type implementing IUploadInsertItem, and BatchInsert compares its Id
    /// against the string ids held in conflict results.
    /// </summary>
    internal abstract class BaseUploadInsertHandler<T> where T : class, IUploadInsertItem
    {
        internal BaseUploadInsertHandler(IExternalServiceProvider externalServiceProvider,
                                         IToken token,
                                         IDomainServiceInvoker transaction,
                                         IExportDocumentsServicesDataProxy exportDocumentsDataProxy,
                                         IProfiler profiler,
                                         IRepositoryManager abstractManager, ICacheOperations cacheOperations,
                                         Func<IValidationCollection, Company, IToken, IProfiler, IP60Service> p60sServiceFunc = null)
        {
            ExternalServiceProvider = externalServiceProvider;
            Token = token;
            Transaction = transaction;
            ExportDocumentsDataProxy = exportDocumentsDataProxy;
            Profiler = profiler;
            AbstractManager = abstractManager;
            // Navigation is taken from the proxy's company once, at construction, so the proxy
            // must already return a company here.
            Navigation = exportDocumentsDataProxy.GetCompany().Navigation;
            CacheOperations = cacheOperations;
        }

        /// <summary>
        /// InsertOrUpdate passes its status and publish date through unchanged, which default to
        /// PENDING and null.
        /// </summary>
        internal abstract List<T> GetData(List<int> employeeReferences, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PENDING, DateTime? publishDate = null);

        /// <summary>
        /// InsertOrUpdate calls BuildInitialCache only when this returns false, and does not use
        /// the bool that BuildInitialCache returns.
        /// </summary>
        internal abstract bool DoesCacheExist();

        internal abstract bool BuildInitialCache(string accessToken, string companyId);

        /// <summary>
        /// InsertOrUpdate uses this to route an item: false means insert and true means update.
        /// </summary>
        internal abstract bool IsInIdCache(T item);

        /// <summary>
        /// BatchInsert adds each page it keeps to the cache, so later lookups treat those items as
        /// known.
        /// </summary>
        internal abstract void AddToIdCache(T item);
        internal abstract void AddToIdCache(IEnumerable<T> items);
        /// <summary>
        /// Neither Insert nor Update is given the Result; their callers judge them afterwards by
        /// the result's validation collection, the same collection PrepareOperation stores in Log.
        /// </summary>
        internal abstract void Insert(List<T> itemsToInsert, string accessToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false);
        internal abstract void Update(T itemToInsert, string accessToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false);

        protected ICompanyNavigation Navigation { get; }
        protected IExternalServiceProvider ExternalServiceProvider { get; set; }
        protected IToken Token { get; set; }
        protected IDomainServiceInvoker Transaction { get; set; }
        protected IExportDocumentsServicesDataProxy ExportDocumentsDataProxy { get; set; }
        protected IProfiler Profiler { get; set; }
        protected IRepositoryManager AbstractManager { get; set; }
        protected ICacheOperations CacheOperations { get; set; }
        /// <summary>
        /// Null until PrepareOperation sets it.
        /// </summary>
        protected IValidationCollection Log { get; set; }

        /// <summary>
        /// An override that skips this base call leaves Log null, and any failure it records in
        /// result stops InsertOrUpdate before data is read.
        /// </summary>
        internal virtual void PrepareOperation(Result result, string accessToken)
        {
            Log = result.Validation;
        }

        /// <summary>
        /// Called at the end of InsertOrUpdate, also after a caught exception; it does nothing by
        /// default.
        /// </summary>
        internal virtual void CleanDown(Result result, string accessToken)
        {
        }

        internal IResult InsertOrUpdate(ICollection<int> employeeReferences, string accessToken = null, bool suppressEmail = false,
                                        ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PENDING, DateTime? publishDate = null, bool suppressNotifications = false)
        {
            var result = new Result();

            string companyId = ExportDocumentsDataProxy.GetCompany().CompanyUidForService;

            // A token is created only when the caller passes none, and creation failures land in
            // result.Validation, which the next check turns into an early return.
            if (string.IsNullOrEmpty(accessToken))
            {
                var bearerTokenHelper = new BearerTokenHelpers(Token, Profiler);
                accessToken = bearerTokenHelper.CreateBearerToken(companyId, result.Validation);
            }
            if (result.Fail())
            {
                return result;
            }

            PrepareOperation(result, accessToken);
            if (result.Fail())
            {
                return result;
            }

            if (DoesCacheExist() == false)
            {
                BuildInitialCache(accessToken, companyId);
            }

            List<T> conflictItems = new List<T>();

            try
            {
                var items = GetData(employeeReferences.ToList(), payslipStatus, publishDate);

                // Items are split before any insert happens, so items that BatchInsert adds to the
                // cache are not re-examined here.
                var itemsToInsert = items.Where(i => IsInIdCache(i) == false).ToList();
                var updateItems = items.Where(i => IsInIdCache(i) == true).ToList();

                BatchInsert(itemsToInsert, result, companyId, accessToken, suppressEmail, suppressNotifications);

                // If inserting the new items fails, no updates are attempted and the failure stays
                // in result.
                if (result.Fail())
                {
                    updateItems.Clear();
                }

                // After each Update, a non-successful result clears the whole validation
                // collection, earlier messages included, and queues the item for insertion
                // instead; if two of five updates fail, those two go to BatchInsert below.
                foreach (var item in updateItems)
                {
                    Update(item, accessToken, companyId, suppressEmail, suppressNotifications);
                    if(!result.Success())
                    {
                        result?.Validation?.Clear();
                        conflictItems.Add(item);
                    }
                }

                if (conflictItems.Any())
                {
                    BatchInsert(conflictItems, result, companyId, accessToken, suppressEmail, suppressNotifications);
                }

            }
            catch (NullReferenceException e)
            {
                // A null reference thrown anywhere in the try block gets a message that points the
                // user at optimising payroll data, and the inner exception's message is preferred
                // when there is one.
                result.Validation.Add(
                    new ValidationResultClientImpl
                    {
                        ResultType = SDK.API.Interfaces.ValidationResultType.Error,
                        Description = $"Failed to obtain payslip data.\n\nError Message: {e?.InnerException?.Message ?? e.Message}\n\nOptimising your Payroll data may resolve this error."
                    }
                );
            }
            catch (Exception e)
            {
                result.Validation.Add(
                    new ValidationResultClientImpl
                    {
                        ResultType = SDK.API.Interfaces.ValidationResultType.Error,
                        Description = e?.InnerException?.Message ?? e.Message
                    }
                );
            }

            // This runs after success, after failure and after a caught exception, but not after
            // the two early returns above.
            CleanDown(result, accessToken);

            return result;
        }

        /// <summary>
        /// Sends items to Insert in pages of UploadPageSize and caches each page it keeps. When a
        /// page fails, conflict entries whose ids match items in that page are pulled out of the
        /// log and those items are set aside for Update. If nothing else failed, the page still
        /// counts as inserted; otherwise paging stops. Set-aside items are updated after the loop,
        /// including after a break.
        /// </summary>
        internal void BatchInsert(List<T> items, Result result, string companyId, string accessToken, bool suppressEmail = false, bool suppressNotifications = false)
        {
            if (items == null || items.Any() == false)
            {
                return; // Nothing to do if no data
            }

            // Example: with a page size of 100 and 250 items, the pages hold 100, 100 and 50 items
            // and skipCount becomes 100, 200 and 250; Skip(250) then yields an empty page and the
            // loop ends. A page size of zero or less makes the first page empty, so nothing is
            // sent.
            var skipCount = 0;
            var pageSize = RuntimeSettings.Instance.UploadPageSize;
            var filteredItems = items.Take(pageSize).ToList();
            var itemsToUpdate = new List<T>();

            while (filteredItems != null && filteredItems.Any())
            {
                Insert(filteredItems, accessToken, companyId, suppressEmail, suppressNotifications);

                if (result.Success())
                {
                    AddToIdCache(filteredItems);
                }
                else
                {
                    if (result.Validation != null)
                    {
                        var conflictResultsToRemove = new List<IValidationResult>();

                        foreach (var item in result.Validation)
                        {
                            // A conflict entry is used only when it carries ids and at least one
                            // of them matches an item in the current page; any other entry stays
                            // in the log.
                            if (item is ConflictValidationResult<string> conflictResult && conflictResult.Data != null && conflictResult.Data.Any())
                            {
                                var updatingItems = filteredItems.Where(f => conflictResult.Data.Contains(f.Id));

                                if (updatingItems.Any())
                                {
                                    itemsToUpdate.AddRange(updatingItems);
                                    conflictResultsToRemove.Add(item);
                                }
                            }
                        }

                        foreach (var item in conflictResultsToRemove)
                        {
                            result.Validation.Remove(item);
                        }
                    }

                    // Once the matched conflicts are removed, any remaining failure stops paging;
                    // otherwise the whole page, conflicting items included, is added to the cache.
                    if (result.Fail())
                    {
                        break;
                    }
                    else
                    {
                        AddToIdCache(filteredItems);
                    }
                }

                skipCount += filteredItems.Count;

                filteredItems = items.Skip(skipCount).Take(pageSize).ToList();
            }

            // These updates run even when paging stopped early, and their outcome is not checked
            // here.
            if (itemsToUpdate.Any())
            {
                foreach (var item in itemsToUpdate)
                {
                    Update(item, accessToken, companyId, suppressEmail, suppressNotifications);
                }
            }
        }
    }
}
