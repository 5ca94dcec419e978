/*
 * Builds P60 documents for employees and uploads them through a P60 service. PrepareOperation
 * creates that service from a replaceable factory and loads the supported tax years that Insert
 * and CheckTaxYearSupported rely on; CleanDown clears both. GetData prepares report data for a run
 * date inside one query scope, then reads current P60s, last payslips, pay-by-net details and
 * employees and maps them into P60 objects. Cache lookups accept either an item's Id or its
 * PreviousId, and Update falls back to PreviousId when the Id is not cached.
 */
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;
using ExportDocuments.AppServices.Interfaces.Enums;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using SDK.ExternalServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.Services.Extensions.TypeHelpers;

namespace ExportDocuments.AppServices.Operations
{
    internal class P60sImplementation : BaseUploadInsertHandler<P60>
    {
        internal P60sImplementation(IExternalServiceProvider externalServiceProvider, IToken token, IDomainServiceInvoker transaction, 
            IExportDocumentsServicesDataProxy exportDocumentsDataProxy, IProfiler profiler, IRepositoryManager abstractManager, ICacheOperations cacheOperations,
            Func<IValidationCollection, Company, IToken, IProfiler, IP60Service> p60sServiceFunc = null)
            : base(externalServiceProvider, token, transaction, exportDocumentsDataProxy, profiler, abstractManager, cacheOperations)
        {
            // Passing null keeps the default factory, which builds a P60Service; the field
            // initializer runs before this body.
            if (p60sServiceFunc != null)
                P60sServiceFunc = p60sServiceFunc;
        }

        private IP60Service p60service;
        private Func<IValidationCollection, Company, IToken, IProfiler, IP60Service> P60sServiceFunc = (log, company, token, profiler) => new P60Service(log, company, token, profiler);
        /// <summary>
        /// Each entry pairs a numeric year value, compared with P60.YearStart, with the display
        /// text sent to the service on insert.
        /// </summary>
        private List<(ushort value, string display)> taxYears;

        /// <summary>
        /// When left at its default value, GetData uses the company's CurrentProcessDate, or today
        /// if that is null.
        /// </summary>
        internal DateTime TaxYearEndDate { get; set; }

        private Result PrepareDataForExternalReport(ReportData dataToPrepare, DateTime runDate)
        {
            Result result = new Result();

            // A return value of zero is treated as failure and adds one validation error; any
            // other value leaves the result without errors.
            if (ExternalServiceProvider.GetQueryService<IReportService>().PrepareDataForExternalReport(dataToPrepare,
                    Token.DatabasePath, Token.UserId, runDate) == 0)
            {
                result.Validation.Add(new SDK.AppServices.ValidationResultClientImpl { Description = "Unable to prepare data for report." });
            }

            return result;
        }

        internal override void PrepareOperation(Result result, string accessToken)
        {
            var company = ExportDocumentsDataProxy.GetCompany();
            this.p60service = this.P60sServiceFunc(result.Validation, company, this.Token, this.Profiler);
            // The tax year list is fetched once per operation and reused for every insert and
            // check until CleanDown.
            this.taxYears = this.p60service.GetTaxYearIds(accessToken);

            base.PrepareOperation(result, accessToken);
        }

        internal override void CleanDown(Result result, string accessToken)
        {
            this.p60service = null;
            this.taxYears = null;
        }

        internal override List<P60> GetData(List<int> employeeReferences, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PUBLISHED, DateTime? publishDate = null)
        {
            var result = new Result();
            List<P60Data> p60s = null;
            List<ViewOnlinepayslipsProjection> lastPayslips = null;
            List<EmployeePayByNet> payByNetDetails = null;
            Company company = null;
            ICollection<EssEmployee> essEmployees = null;

            var refs = employeeReferences.ToArray();
            var queryLog = result.Validation;

            // Every read shares one query scope, and errors raised by the query itself land in
            // queryLog, not in result.
            this.Transaction.Query(queryLog, scope =>
            {
                company = ExportDocumentsDataProxy.GetCompany();

                // For example, with TaxYearEndDate unset and CurrentProcessDate null, the report
                // is prepared for today's date.
                var runDate = this.TaxYearEndDate == default ? company.CurrentProcessDate ?? DateTime.Today : this.TaxYearEndDate;

                // This overwrites the local result, so the P60 and payslip queries below run only
                // when report preparation succeeded. When it fails, p60s and lastPayslips stay
                // null and GetData passes the errors to the upload's log and returns no items.
                result = PrepareDataForExternalReport(0, runDate);

                if (result.Success())
                {
                    p60s = ExportDocumentsDataProxy.GetCurrentP60s(refs).ToList();
                    lastPayslips = ExportDocumentsDataProxy.GetCurrentPayslips(refs).ToList();
                }

                // These two reads run even when preparation failed; their output is then discarded
                // by the check below.
                payByNetDetails = ExportDocumentsDataProxy.GetCurrentPayByNetDetails(refs).ToList();
                essEmployees = Navigation.EssEmployees(refs);
            });

            // Any missing collection, such as when the query stops before assigning it, also leads
            // to an empty list.
            if (!result.Success() || p60s == null || lastPayslips == null || essEmployees == null)
            {
                // The query's errors are kept in queryLog, the preparation's in result.
                foreach (var error in queryLog.Union(result.Validation))
                {
                    Log.Add(error);
                }

                return new List<P60>();
            }

            // The company is read again here, outside the query scope.
            return ProjectionMapper.P60s(ExportDocumentsDataProxy.GetCompany(), p60s, lastPayslips, payByNetDetails, essEmployees.ToList()).ToList();
        }

        internal override bool DoesCacheExist()
        {
            return CacheOperations.DoesP60CacheExist();
        }


        internal override bool BuildInitialCache(string accessToken, string companyId)
        {
            // Seeds the id cache with the P60s the service already holds for this company and then
            // reports true.
            var p60List = p60service.GetP60s(accessToken, companyId);

            AddToIdCache(p60List);
            return true;
        }

        internal override bool IsInIdCache(P60 item)
        {
            // Falling back to PreviousId lets an item whose Id has changed still count as already
            // uploaded.
            bool inCache = CacheOperations.IsP60InCache(item.Id);
            if (!inCache)
                inCache = CacheOperations.IsP60InCache(item.PreviousId);
            return inCache;
        }

        internal override void AddToIdCache(P60 item)
        {
            CacheOperations.AddP60ToCache(item);
        }

        internal override void AddToIdCache(IEnumerable<P60> items)
        {
            CacheOperations.AddP60sToCache(items);
        }

        internal override void Insert(List<P60> itemsToInsert, string accessToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false)
        {
            // When any item's tax year is too high, nothing in the batch is inserted, and the
            // reason is logged by CheckTaxYearSupported.
            if (CheckTaxYearSupported(itemsToInsert))
            {
                var company = ExportDocumentsDataProxy.GetCompany();
                var first = itemsToInsert.FirstOrDefault();
                // Only the first item's YearStart selects the display value sent for the whole
                // batch; when no tax year matches, null is passed.
                var relevantYDC = this.taxYears.Where(entry => entry.value == first.YearStart).Select(entry => entry.display).FirstOrDefault();
                p60service.InsertP60(itemsToInsert, accessToken, companyId, relevantYDC, suppressEmail);
            }
        }

        internal override void Update(P60 itemToInsert, string accessToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false)
        {
            // When the Id is not cached, the item's Id is overwritten in place with PreviousId
            // before the update.
            if (!CacheOperations.IsP60InCache(itemToInsert.Id))
            {
                itemToInsert.Id = itemToInsert.PreviousId;
            }

            p60service.UpdateP60(itemToInsert, accessToken, companyId, suppressEmail);
        }

        internal bool CheckTaxYearSupported(IList<P60> p60s)
        {
            // With no tax years loaded or no P60s given, the check is skipped and the batch counts
            // as supported.
            if (this.taxYears?.Any() == true && p60s != null && p60s.Any())
            {
                // The limit is the highest loaded year value; for example, with values 2022 and
                // 2023 loaded, a single P60 whose YearStart is 2024 rejects the whole batch.
                var maxSupportedTaxYear = this.taxYears.Select(ty => ty.value).Max();
                var tooHighTaxYears = p60s.Where(p60 => p60.YearStart > (int)maxSupportedTaxYear);
                if (tooHighTaxYears != null && tooHighTaxYears.Any())
                {
                    this.Log.Add(new ValidationResultClientImpl
                    {
                        Description = "You have attempted to upload a P60 for a tax year not yet closed. Please change the processing date and try again"
                    });
                    return false;
                }
            }
            return true;
        }
    }
}
