/*
 * Reads historical payslip rows for a fixed date window, groups them into one payslip per payslip
 * UUID, and sends them through a payslip service, reusing the upload flow of
 * PayslipsImplementation. The constructor stores the window and can replace the factory that
 * builds the service. PrepareOperation must run before BuildInitialCache, Insert or Update,
 * because it creates the service those methods call; CleanDown drops it again. Cache checks and
 * additions go through the shared cache operations object, and Insert and Update mark items as
 * published when email is suppressed.
 */
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using ExportDocuments.AppServices.Interfaces.Enums;
using ExportDocuments.DomainServices.Projections;
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.DomainServices.Projections;

namespace ExportDocuments.AppServices.Operations
{
    internal class HistoricalPayslipsImplementation: PayslipsImplementation
    {
        internal HistoricalPayslipsImplementation(IExternalServiceProvider externalServiceProvider, IToken token, IDomainServiceInvoker transaction,
            IExportDocumentsServicesDataProxy exportDocumentsDataProxy, IProfiler profiler, IRepositoryManager abstractManager, ICacheOperations cacheOperations,
            DateTime dateFrom, DateTime dateTo, Func<IValidationCollection, Company, IToken, IProfiler, IPayslipService> payslipServiceFunc = null)
            : base(externalServiceProvider, token, transaction, exportDocumentsDataProxy, profiler, abstractManager, cacheOperations)
        {
            _dateFrom = dateFrom;
            _dateTo = dateTo;
            // Passing null keeps the default from the field initializer, which builds a
            // PayslipService; field initializers run before this body, so a supplied factory
            // always wins.
            if (payslipServiceFunc != null)
                PayslipServiceFunc = payslipServiceFunc;
        }

        private Func<IValidationCollection, Company, IToken, IProfiler, IPayslipService> PayslipServiceFunc = (log, company, token, profiler) => new PayslipService(log, company, token, profiler);
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private IPayslipService payslipService;

        internal override void PrepareOperation(Result result, string accessToken)
        {
            var company = ExportDocumentsDataProxy.GetCompany();
            // The service is built per operation from the company read at this moment, and it
            // reports problems into this result's validation log.
            this.payslipService = this.PayslipServiceFunc(result.Validation, company, this.Token, this.Profiler);
            base.PrepareOperation(result, accessToken);
        }

        internal override void CleanDown(Result result, string accessToken)
        {
            // The base CleanDown is not called here; after this the service is null until
            // PrepareOperation runs again.
            this.payslipService = null;
        }

        internal override List<ExportDocuments.AppServices.Interfaces.DTOs.Payslip> GetData(List<int> employeeReferences, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PUBLISHED, DateTime? publishDate = null)
        {
            // One employee lookup covers every reference and is handed whole to the mapper for
            // each payslip.
            ICollection<EssEmployee> payrollEmployees = Navigation.EssEmployees(employeeReferences.ToArray());

            ICollection<ViewOnlinepayslipsHistoricalProjection> historicalPayslips =
                ExportDocumentsDataProxy.GetHistoricalPayslips(employeeReferences.ToArray(), _dateFrom, _dateTo);

            var calculator = new DateCalculator();
            // Pension data starts at the beginning of the year that DateCalculator finds for
            // _dateFrom, not at _dateFrom, so a window that starts mid-year still gets the earlier
            // periods of that year.
            var pensionDataResult = ExportDocumentsDataProxy.GetHistoricalPensionThisPeriodFor(employeeReferences.ToArray(), calculator.YearStartDateForDate(_dateFrom), _dateTo).ToList();

            // Several projection rows can share one payslip UUID, and each group becomes one
            // payslip; for example, five rows carrying two distinct UUIDs yield two payslips.
            var groupedPayslips = from v in historicalPayslips
                                  group v by v.TypedUID.PayslipUUID into projection
                                  select new
                                  {
                                      projections = (from v in projection select v).ToList()
                                  };

            // Every group is mapped against the full pension list and employee list, not against a
            // per-employee subset.
            return groupedPayslips.Select(p => ProjectionMapper.Map(p.projections, pensionDataResult, payrollEmployees.ToList())).ToList();
        }

        internal override bool DoesCacheExist()
        {
            return CacheOperations.DoesPayslipCacheExist();
        }


        internal override bool BuildInitialCache(string accessToken, string companyId)
        {
            // Seeds the id cache with the payslips the service already holds for this company; the
            // method reports true whatever the list contains.
            var payslipList = payslipService.GetPayslips(accessToken, companyId);

            AddToIdCache(payslipList);
            return true;
        }

        internal override bool IsInIdCache(ExportDocuments.AppServices.Interfaces.DTOs.Payslip item)
        {
            // Membership is checked by Id alone.
            return CacheOperations.IsPayslipInCache(item.Id);
        }

        internal override void AddToIdCache(ExportDocuments.AppServices.Interfaces.DTOs.Payslip item)
        {
            CacheOperations.AddPayslipToCache(item);
        }

        internal override void AddToIdCache(IEnumerable<ExportDocuments.AppServices.Interfaces.DTOs.Payslip> items)
        {
            CacheOperations.AddPayslipsToCache(items);
        }

        internal override void Insert(List<ExportDocuments.AppServices.Interfaces.DTOs.Payslip> itemsToInsert, string accessToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false)
        {
            // With email suppressed, the caller's items are changed in place to published with
            // today's date before they are sent.
            if (suppressEmail)
            {
                foreach (var item in itemsToInsert)
                {
                    item.Status = ESSClient.Model.Payslip.StatusEnum.PUBLISHED;
                    item.PublishedDate = DateTime.Today;
                }
            }

            payslipService.InsertPayslip(itemsToInsert, accessToken, companyId, suppressEmail, suppressNotifications);
        }

        internal override void Update(ExportDocuments.AppServices.Interfaces.DTOs.Payslip itemToInsert, string accessToken, string companyId, bool suppressEmail = false, bool suppressNotifications = false)
        {
            if (suppressEmail)
            {
                itemToInsert.Status = ESSClient.Model.Payslip.StatusEnum.PUBLISHED;
                itemToInsert.PublishedDate = DateTime.Today;
            }

            // The item's own EmploymentId is passed as the employment to update.
            payslipService.UpdatePayslip(itemToInsert, accessToken, companyId, itemToInsert.EmploymentId, suppressEmail, suppressNotifications);
        }

    }
}
