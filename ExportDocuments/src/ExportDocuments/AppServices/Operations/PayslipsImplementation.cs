/*
 * Handles payslips in the BaseUploadInsertHandler upload and insert flow. It reads current
 * payslips from the data proxy, maps them to Payslip items, and sends inserts and updates through
 * an IPayslipService. The service is created in PrepareOperation from the company record and
 * released in CleanDown, so every method that uses payslipService needs PrepareOperation to have
 * run first. Cache checks and additions are delegated to CacheOperations, keyed by payslip Id.
 * Each settings method creates its own bearer token and prepares the operation before calling the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Services.Extensions;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.Enums;
using ExportDocuments.AppServices.Mappers;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using SDK.ExternalServices.Interfaces;

namespace ExportDocuments.AppServices.Operations
{
    internal class PayslipsImplementation : BaseUploadInsertHandler<Payslip>
    {
        /// <summary>
        /// Set by PrepareOperation and cleared by CleanDown; a service call made outside that
        /// window hits a null reference.
        /// </summary>
        private IPayslipService payslipService;

        /// <summary>
        /// Factory for the service. The default builds a PayslipService, and a factory passed to
        /// the constructor replaces it so another IPayslipService can be supplied.
        /// </summary>
        private Func<IValidationCollection, Company, IToken, IProfiler, IPayslipService> PayslipServiceFunc = (log, company, a, c) => new PayslipService(log, company, a, c);

        internal PayslipsImplementation(
            IExternalServiceProvider externalServiceProvider,
            IToken token,
            IDomainServiceInvoker transaction,
            IExportDocumentsServicesDataProxy exportDocumentsDataProxy,
            IProfiler profiler,
            IRepositoryManager abstractManager,
            ICacheOperations cacheOperations,
            Func<IValidationCollection, Company, IToken, IProfiler, IPayslipService> payslipServiceFunc = null)
            : base(externalServiceProvider, token, transaction, exportDocumentsDataProxy, profiler, abstractManager, cacheOperations, null)
        {
            // A null argument keeps the default factory.
            if (payslipServiceFunc != null)
            {
                PayslipServiceFunc = payslipServiceFunc;
            }
        }

        internal override void PrepareOperation(Result result, string accessToken)
        {
            // The company is read again on each preparation and handed to the factory with the
            // validation collection, so service errors land in result.Validation.
            var company = ExportDocumentsDataProxy.GetCompany();
            this.payslipService = PayslipServiceFunc.Invoke(result.Validation, company, Token, this.Profiler);
            // The service is built before the base preparation runs, so it already exists during
            // that step.
            base.PrepareOperation(result, accessToken);
        }

        internal override void CleanDown(Result result, string accessToken)
        {
            this.payslipService = null;
        }

        /// <summary>
        /// Payslip rows for the requested employees are grouped by Uuid, and each group becomes one
        /// Payslip mapped with the ESS employee records and pay-by-net details of all requested
        /// employees. For example, three rows sharing one Uuid and one row with another give two
        /// Payslips. payslipStatus is converted to the client enum, and publishDate is passed
        /// through unchanged.
        /// </summary>
        internal override List<Payslip> GetData(List<int> employeeReferences, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PUBLISHED, DateTime? publishDate = null)
        {
            var employees = employeeReferences.ToArray();

            var payrollEmployees = this.Navigation.EssEmployees(employees);

            var payslips = this.ExportDocumentsDataProxy.GetCurrentPayslips(employees);

            var list = payslips.GroupBy(v => v.TypedUID.Uuid, p => p,
                    (uuid, projection) => new
                    {
                        projections = projection.ToList()
                    });

            // Materialised once so that every group mapping reads the same list.
            var payByNetDetails = this.ExportDocumentsDataProxy.GetCurrentPayByNetDetails(employees).ToList();
            return list.Select(p => ProjectionMapper.Map(
                                           p.projections,
                                           payrollEmployees.ToList(),
                                           payByNetDetails.ToList(),
                                           MapSdkStatusEnumToEssClient(payslipStatus),
                                           publishDate))
                       .ToList();
        }

        internal override bool DoesCacheExist()
        {
            return this.CacheOperations.DoesPayslipCacheExist();
        }

        /// <summary>
        /// Loads the payslips the service returns for the company and adds each to the cache; the
        /// method always reports true.
        /// </summary>
        internal override bool BuildInitialCache(string accessToken, string companyId)
        {
            var essPayslips = this.payslipService.GetPayslips(accessToken, companyId);

            this.AddToIdCache((IEnumerable<Payslip>)essPayslips);

            return true;
        }

        internal override bool IsInIdCache(Payslip item)
        {
            // Membership is checked by the payslip's Id.
            return this.CacheOperations.IsPayslipInCache(item.Id);
        }

        internal override void AddToIdCache(Payslip item)
        {
            this.CacheOperations.AddPayslipToCache(item);
        }

        internal override void AddToIdCache(IEnumerable<Payslip> items)
        {
            foreach (var item in items)
            {
                this.CacheOperations.AddPayslipToCache(item);
            }
        }

        internal override void Insert(
            List<Payslip> itemsToInsert,
            string accessToken,
            string companyId,
            bool suppressEmail = false,
            bool suppressNotifications = false)
        {
            this.payslipService.InsertPayslip(itemsToInsert, accessToken, companyId, suppressEmail, suppressNotifications);
        }

        internal override void Update(
            Payslip itemToInsert,
            string accessToken,
            string companyId,
            bool suppressEmail = false,
            bool suppressNotifications = false)
        {
            // The employment id is taken from the payslip and passed to the service as a separate
            // argument.
            this.payslipService.UpdatePayslip(itemToInsert, accessToken, companyId, itemToInsert.EmploymentId, suppressEmail, suppressNotifications);
        }

        /// <summary>
        /// Builds a bearer token for the company's CompanyUidForService, prepares the operation
        /// with it, and returns the settings only if neither step failed. Token errors go straight
        /// into result.Validation.
        /// </summary>
        internal Result<PayslipSettingDto> GetPayslipsSettings()
        {
            var result = new Result<PayslipSettingDto>();
            var operationResult = new Result();
            var id = ExportDocumentsDataProxy.GetCompany().CompanyUidForService;
            var tokenService = new Utilities.BearerTokenHelpers(Token, this.Profiler);
            var accessToken = tokenService.CreateBearerToken(id, result.Validation);
            // Preparation reports into its own Result, so its entries are copied into result
            // before result's failure check decides whether to call the service.
            this.PrepareOperation(operationResult, accessToken);
            if (operationResult.Fail())
            {
                result.Validation.AddRange(operationResult.Validation);
                result.Fail();
            }

            if (result.Fail())
            {
                return result;
            }

            result.Data = this.payslipService.GetPayslipsSettings(accessToken, id);
            return result;
        }

        /// <summary>
        /// Same steps as GetPayslipsSettings, with only the final service call awaited; token
        /// creation and preparation run synchronously.
        /// </summary>
        internal async System.Threading.Tasks.Task<Result<PayslipSettingDto>> GetPayslipsSettingsAsync()
        {
            var result = new Result<PayslipSettingDto>();
            var operationResult = new Result();
            var id = ExportDocumentsDataProxy.GetCompany().CompanyUidForService;
            var tokenService = new Utilities.BearerTokenHelpers(Token, this.Profiler);
            var accessToken = tokenService.CreateBearerToken(id, result.Validation);
            this.PrepareOperation(operationResult, accessToken);
            if (operationResult.Fail())
            {
                result.Validation.AddRange(operationResult.Validation);
                result.Fail();
            }

            if (result.Fail())
            {
                return result;
            }

            result.Data = await this.payslipService.GetPayslipsSettingsAsync(accessToken, id);
            return result;
        }

        internal async System.Threading.Tasks.Task<Result> UpdatePayslipsSettingsAsync(PayslipSettingDto payslipSetting)
        {
            var result = new Result();
            var id = ExportDocumentsDataProxy.GetCompany().CompanyUidForService;
            var tokenService = new Utilities.BearerTokenHelpers(Token, this.Profiler);
            var accessToken = tokenService.CreateBearerToken(id, result.Validation);
            // Here a single Result collects both token and preparation entries, so one check
            // covers both before the service is called.
            this.PrepareOperation(result, accessToken);
            if (result.Fail())
            {
                return result;
            }

            await this.payslipService.UpdatePayslipsSettingsAsync(payslipSetting, accessToken, id);
            return result;
        }

        /// <summary>
        /// An unmapped status falls back to PUBLISHED, the same value as the GetData default.
        /// </summary>
        private ESSClient.Model.Payslip.StatusEnum MapSdkStatusEnumToEssClient(ExportDocumentPublishStatus sdkStatus)
        {
            switch (sdkStatus)
            {
                case ExportDocumentPublishStatus.PUBLISHED:
                    return ESSClient.Model.Payslip.StatusEnum.PUBLISHED;
                case ExportDocumentPublishStatus.PENDING:
                    return ESSClient.Model.Payslip.StatusEnum.PENDING;
                default:
                    return ESSClient.Model.Payslip.StatusEnum.PUBLISHED;
            }
        }
    }
}
