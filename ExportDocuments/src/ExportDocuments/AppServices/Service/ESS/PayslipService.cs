/*
 * Moves payslips and payslip settings between this application's Payslip DTOs and the ESS payslips
 * API for one company per call, sending the caller's bearer token with each request. Private
 * mappers turn DTOs into create and update requests and turn fetched records back into DTOs, and
 * every request goes through the one PayslipsApi client built in the constructor. Each call inside
 * its try block expects one status code (200 for reads, 201 for creates, 204 for patches), passes
 * any other response to AddError and any exception to HandleException, then returns null, an empty
 * list or nothing instead of throwing. Reads follow NextToken from page to page until no token
 * comes back.
 */
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Helpers;
using ESSClient.Model;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Mappers;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Payslip = ExportDocuments.AppServices.Interfaces.DTOs.Payslip;
using PayslipSetting = ESSClient.Model.PayslipSetting;
using Task = System.Threading.Tasks.Task;
using UpdatePayslipRequest = ESSClient.Model.UpdatePayslipRequest;

namespace ExportDocuments.AppServices.Service.ESS
{
    internal class PayslipService : BaseService, IPayslipService
    {
        /// <summary>
        /// Shared by every call; the service URL is read once, when the service is constructed, so
        /// a later change to the runtime setting does not reach this instance.
        /// </summary>
        private readonly PayslipsApi _coreApi;

        #region Constructor

        internal PayslipService(IValidationCollection log, Company company, IToken token, IProfiler profiler)
            : base(log, company, token, profiler)
        {
            _coreApi = new ESSClient.Api.PayslipsApi(RuntimeSettings.Instance.serviceurl);
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// The suppress flags stay nullable here, so the create paths can leave notifications
        /// unset, while the update request always sends a definite true or false.
        /// </summary>
        private CreatePayslipsRequest GetCreateRequest(List<Payslip> payslips, bool? suppressEmails = null, bool? suppressNotifications = null)
        {
            var apiPayslips = new List<ESSClient.Model.Payslip>();
            foreach (var payslip in payslips)
            {
                // Arguments are positional and must follow the model constructor's parameter
                // order; two neighbouring values of the same type swapped here would still compile
                // and silently land in the wrong fields.
                apiPayslips.Add(new ESSClient.Model.Payslip(
                    payslip.Id, payslip.EmploymentId, payslip.NITD, payslip.AddressLine1, payslip.AddressLine2, payslip.AddressLine3,
                    payslip.AddressLine4, payslip.AddressLine5, payslip.AdminFee, payslip.Apc, payslip.Attachments, payslip.Avc, payslip.Comment,
                    payslip.Deductions, payslip.Department, payslip.EarningsForNI, payslip.EarningsForNITD, payslip.EmployeeAPCTD, payslip.EmployerAPCTD,
                    payslip.EmployerNI, payslip.EmployerNITD, payslip.EmployerPensionInc, payslip.EmployerPensionTD, payslip.Forename, payslip.GrossForTax,
                    payslip.GrossForTaxTD, payslip.HolidayFundAccrued, payslip.HolidayFundCF, payslip.HolidayFundPaid, payslip.HolidayPay, payslip.HolidayRemainingTD,
                    payslip.HolidayTakenTD, payslip.Loans, payslip.NationalInsurance, payslip.NiNumber, payslip.PaymentMethod, payslip.PaymentPeriod,
                    payslip.Payments, payslip.Pension, payslip.PensionInc, payslip.PensionIncTD, payslip.Postcode,
                    payslip.PostGraduateLoan, payslip.Pp, payslip.ProcessDate, payslip.ProcessPeriod, payslip.PublishedDate, payslip.Ref, payslip.RndNetPay, payslip.RoundingCF,
                    payslip.SalarySacrificeAmount, payslip.Sap, payslip.Smp, payslip.Spbp, payslip.Spp, payslip.Ssp, payslip.Status, payslip.StudentLoan, payslip.Surname,
                    payslip.TaxCode, payslip.TaxPaid, payslip.TaxPaidTD, payslip.TotalAttachmentCosts, payslip.TotalGross, payslip.TotalGrossTD));
            }
            // An empty input list still yields a request, with an empty payslip list.
            return new CreatePayslipsRequest(suppressEmails, apiPayslips, suppressNotifications);
        }

        /// <summary>
        /// Turns fetched records back into DTOs for the paging reads. Ids are turned into strings,
        /// PostgradLoan feeds PostGraduateLoan, and the two enums plus Status are carried over by
        /// name through ByName.
        /// </summary>
        private List<Payslip> GetPayslipsFromResponse(List<PayslipRecord> response)
        {
            var collection = new List<Payslip>();
            foreach (var p in response)
            {
                // ProcessPeriod goes through its string form into Convert.ToInt32, so a text that
                // is not a whole number throws FormatException. Status is read with .Value, so a
                // record with no status throws InvalidOperationException. Either exception ends up
                // in the calling read's catch, which returns an empty list for the whole fetch.
                collection.Add(new Payslip
                {
                    Id = p.Id.ToString(),
                    EmploymentId = p.EmploymentId.ToString(),
                    NITD = p.NITD,
                    AddressLine1 = p.AddressLine1,
                    AddressLine2 = p.AddressLine2,
                    AddressLine3 = p.AddressLine3,
                    AddressLine4 = p.AddressLine4,
                    AddressLine5 = p.AddressLine5,
                    AdminFee = p.AdminFee,
                    Apc = p.Apc,
                    Attachments = p.Attachments,
                    Avc = p.Avc,
                    Comment = p.Comment,
                    Deductions = p.Deductions,
                    Department = p.Department,
                    EarningsForNI = p.EarningsForNI,
                    EarningsForNITD = p.EarningsForNITD,
                    EmployeeAPCTD = p.EmployeeAPCTD,
                    EmployerAPCTD = p.EmployerAPCTD,
                    EmployerNI = p.EmployerNI,
                    EmployerNITD = p.EmployerNITD,
                    EmployerPensionInc = p.EmployerPensionInc,
                    EmployerPensionTD = p.EmployerPensionTD,
                    Forename = p.Forename,
                    GrossForTax = p.GrossForTax,
                    GrossForTaxTD = p.GrossForTaxTD,
                    HolidayFundAccrued = p.HolidayFundAccrued,
                    HolidayFundCF = p.HolidayFundCF,
                    HolidayFundPaid = p.HolidayFundPaid,
                    HolidayPay = p.HolidayPay,
                    HolidayRemainingTD = p.HolidayRemainingTD,
                    HolidayTakenTD = p.HolidayTakenTD,
                    Loans = p.Loans,
                    NationalInsurance = p.NationalInsurance,
                    NiNumber = p.NiNumber,
                    PaymentMethod = ByName<PayslipRecord.PaymentMethodEnum, ESSClient.Model.Payslip.PaymentMethodEnum>(p.PaymentMethod),
                    PaymentPeriod = ByName<PayslipRecord.PaymentPeriodEnum, ESSClient.Model.Payslip.PaymentPeriodEnum>(p.PaymentPeriod),
                    Payments = p.Payments,
                    Pension = p.Pension,
                    PensionInc = p.PensionInc,
                    PensionIncTD = p.PensionIncTD,
                    Postcode = p.Postcode,
                    PostGraduateLoan = p.PostgradLoan,
                    Pp = p.Pp,
                    ProcessDate = p.ProcessDate,
                    ProcessPeriod = Convert.ToInt32(p.ProcessPeriod.ToString()),
                    PublishedDate = p.PublishedDate,
                    Ref = p.Ref,
                    RndNetPay = p.RndNetPay,
                    RoundingCF = p.RoundingCF,
                    SalarySacrificeAmount = p.SalarySacrificeAmount,
                    Sap = p.Sap,
                    Smp = p.Smp,
                    Spbp = p.Spbp,
                    Spp = p.Spp,
                    Ssp = p.Ssp,
                    Status = ByName<PayslipRecord.StatusEnum, ESSClient.Model.Payslip.StatusEnum>(p.Status).Value,
                    StudentLoan = p.StudentLoan,
                    Surname = p.Surname,
                    TaxCode = p.TaxCode,
                    TaxPaid = p.TaxPaid,
                    TaxPaidTD = p.TaxPaidTD,
                    TotalAttachmentCosts = p.TotalAttachmentCosts,
                    TotalGross = p.TotalGross,
                    TotalGrossTD = p.TotalGrossTD
                });
            }
            return collection;
        }

        /// <summary>
        /// The record's enums number their members differently from the payslip's, so a value is
        /// carried over by its name.
        /// </summary>
        private static TTo? ByName<TFrom, TTo>(TFrom? value) where TFrom : struct, Enum where TTo : struct, Enum
        {
            // A null input gives null. Otherwise Enum.Parse looks up the source member's name in
            // TTo, case-sensitively, and a name that TTo lacks throws ArgumentException.
            return value.HasValue ? (TTo?)Enum.Parse(typeof(TTo), value.Value.ToString()) : null;
        }

        /// <summary>
        /// The body carries no Id or EmploymentId; the callers put those in the PATCH route
        /// instead.
        /// </summary>
        private UpdatePayslipRequest GetUpdateRequest(Payslip payslip, bool suppressEmail = false, bool suppressNotifications = false)
        {
            // The enum casts keep the underlying number, not the name, so they rely on the DTO's
            // enums and the request's enums numbering their members alike. The dates are formatted
            // with a literal Z after the clock time as stored; no time-zone conversion is done
            // here.
            return new UpdatePayslipRequest(
                suppressEmail, suppressNotifications,
                payslip.NITD, payslip.AddressLine1, payslip.AddressLine2, payslip.AddressLine3,
                    payslip.AddressLine4, payslip.AddressLine5, payslip.AdminFee, payslip.Apc, payslip.Attachments, payslip.Avc, payslip.Comment,
                    payslip.Deductions, payslip.Department, payslip.EarningsForNI, payslip.EarningsForNITD, payslip.EmployeeAPCTD, payslip.EmployerAPCTD,
                    payslip.EmployerNI, payslip.EmployerNITD, payslip.EmployerPensionInc, payslip.EmployerPensionTD, payslip.Forename, payslip.GrossForTax,
                    payslip.GrossForTaxTD, payslip.HolidayFundAccrued, payslip.HolidayFundCF, payslip.HolidayFundPaid, payslip.HolidayPay, payslip.HolidayRemainingTD,
                    payslip.HolidayTakenTD, payslip.Loans, payslip.NationalInsurance, payslip.NiNumber, (UpdatePayslipRequest.PaymentMethodEnum?)payslip.PaymentMethod, (UpdatePayslipRequest.PaymentPeriodEnum?)payslip.PaymentPeriod,
                    payslip.Payments, payslip.Pension, payslip.PensionInc, payslip.PensionIncTD, payslip.Postcode,
                    payslip.PostGraduateLoan, payslip.Pp, payslip.ProcessDate?.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"), payslip.ProcessPeriod, payslip.PublishedDate?.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"), payslip.Ref, payslip.RndNetPay, payslip.RoundingCF,
                    payslip.SalarySacrificeAmount, payslip.Sap, payslip.Smp, payslip.Spbp, payslip.Spp, payslip.Ssp, (UpdatePayslipRequest.StatusEnum?)payslip.Status, payslip.StudentLoan, payslip.Surname,
                    payslip.TaxCode, payslip.TaxPaid, payslip.TaxPaidTD, payslip.TotalAttachmentCosts, payslip.TotalGross, payslip.TotalGrossTD);
        }

        /// <summary>
        /// Returns null when the status is not 200 or an exception is raised, after reporting it
        /// through AddError or HandleException. Callers treat null as "no settings available".
        /// </summary>
        private PayslipSettingDto GetPayslipsSettings(string bearerToken, string companyId)
        {
            PayslipSettingDto payslipSetting = null;
            try
            {
                // Goes through the PayslipsAPI_Extended helper rather than a generated method on
                // _coreApi, passing the shared client to it.
                var response = PayslipsAPI_Extended.GetPayslipSettings(_coreApi, companyId, bearerToken, "PayslipSetting");
                if (response.StatusCode != 200)
                {
                    this.AddError(response);
                }
                else
                {
                    var resp = response.Data;
                    payslipSetting = new PayslipSettingDto
                    {
                        PayslipSettingId = resp.Id?.ToString("D"),
                        PayslipNotifications = resp.PayslipNotifications,
                        ShowHolidays = resp.ShowHolidays
                    };
                    return payslipSetting;
                }

            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return payslipSetting;
        }

        /// <summary>
        /// Same flow and the same null-on-failure result as GetPayslipsSettings, with the call
        /// awaited.
        /// </summary>
        private async Task<PayslipSettingDto> GetPayslipsSettingsAsync(string bearerToken, string companyId)
        {
            PayslipSettingDto payslipSetting = null;
            try
            {
                var response = await PayslipsAPI_Extended.GetPayslipSettingsAsync(_coreApi, companyId, bearerToken, "PayslipSetting");

                if (response.StatusCode != 200)
                {
                    this.AddError(response);
                }
                else
                {
                    var resp = response.Data;
                    payslipSetting = new PayslipSettingDto
                    {
                        PayslipSettingId = resp.Id?.ToString("D"),
                        PayslipNotifications = resp.PayslipNotifications,
                        ShowHolidays = resp.ShowHolidays
                    };
                    return payslipSetting;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return payslipSetting;
        }

        /// <summary>
        /// Copies only the two editable flags; the setting id is not part of the body and is
        /// supplied in the route by UpdatePayslipsSettingsAsync.
        /// </summary>
        private UpdatePayslipsSettingsRequest GetUpdatePayslipsSettingsRequest(PayslipSettingDto payslipSetting)
        {
            return new UpdatePayslipsSettingsRequest
            {
                PayslipNotifications = payslipSetting.PayslipNotifications,
                ShowHolidays = payslipSetting.ShowHolidays
            };
        }

        #endregion Private Methods

        /// <summary>
        /// Builds the request with the given suppressEmail flag; notifications use the default
        /// suppress flag.
        /// </summary>
        public async Task UpdatePayslipAsync(Payslip payslip, string bearerToken, string companyId, string employmentId, bool suppressEmail = false)
        {
            try
            {
                var request = GetUpdateRequest(payslip, suppressEmail);
                // The payslip's own Id and the employmentId argument form the route, because the
                // update body carries neither.
                var response = await _coreApi.PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchAsyncWithHttpInfo(request,
                    bearerToken, companyId, payslip.Id, employmentId);
                // Only 204 No Content counts as success; any other code, even 200, is reported
                // through AddError.
                if (response.StatusCode != 204) { this.AddError(response); }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Asynchronous form of GetPayslips: the same paging, and an empty list on any exception.
        /// </summary>
        public async Task<IList<Payslip>> GetPayslipsAsync(string bearerToken, string companyId)
        {
            try
            {
                var payslips = new List<Payslip>();
                // A null token asks for the first page.
                var token = (string)null;
                do
                {
                    var response = await _coreApi.PayslipsCompaniesCompanyIdPayslipsGetAsyncWithHttpInfo(companyId, bearerToken, null, null, token, null, null);

                    // Same failure handling as the synchronous GetPayslips: the loop stops and the
                    // pages already gathered are returned.
                    if (response.StatusCode != 200)
                    {
                        this.AddError(response);
                        token = null;
                        continue;
                    }

                    // If Data were null this gives a null token, but the next line would throw and
                    // the catch would return an empty list.
                    token = response?.Data?.NextToken;

                    payslips.AddRange(GetPayslipsFromResponse(response.Data.Items));
                } while (!string.IsNullOrEmpty(token));
                return payslips;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return new List<Payslip>();
        }

        /// <summary>
        /// Creates the one payslip as a create request of its own; only 201 Created counts as
        /// success.
        /// </summary>
        public async Task InsertPayslipAsync(Payslip payslip, string bearerToken, string companyId, string employmentId, bool suppressEmail = false)
        {
            try
            {
                // suppressNotifications is not passed, so it stays null in the create request.
                var request = GetCreateRequest(new List<Payslip> { payslip }, suppressEmail);
                JsonMapper.Log(request);
                var response = await _coreApi.PayslipsCompaniesCompanyIdPayslipsPostAsyncWithHttpInfo(request, bearerToken, companyId);
                if (response.StatusCode != 201) { this.AddError(response); }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        #region ESS Interface

        /// <summary>
        /// Pages through all payslips of the company. Example: page one returns 200 with token "a",
        /// page two returns 500, so AddError runs, the token is cleared, the loop stops and only
        /// page one's payslips are returned.
        /// </summary>
        IList<Payslip> IPayslipService.GetPayslips(string bearerToken, string companyId)
        {
            try
            {
                var payslips = new List<Payslip>();
                var token = (string)null;
                do
                {
                    var response = _coreApi.PayslipsCompaniesCompanyIdPayslipsGetWithHttpInfo(companyId, bearerToken, null, null, token, null, null);

                    if (response.StatusCode != 200)
                    {
                        this.AddError(response);
                        token = null;
                        // In a do-while, continue jumps to the condition check; with the token now
                        // null the loop ends instead of retrying.
                        continue;
                    }

                    token = response?.Data?.NextToken;

                    payslips.AddRange(GetPayslipsFromResponse(response.Data.Items));
                } while (!string.IsNullOrEmpty(token));
                return payslips;
            }
            catch (Exception ex)
            {
                // An exception on any page throws away the pages already gathered, because the
                // catch falls through to a new empty list.
                HandleException(ex);
            }
            return new List<Payslip>();

        }

        /// <summary>
        /// All payslips go out in one create request, so a single non-201 response reports the
        /// whole batch as one error.
        /// </summary>
        void IPayslipService.InsertPayslip(List<Payslip> payslips, string bearerToken, string companyId, bool suppressEmail = false, bool suppressNotification = false)
        {
            try
            {
                var request = GetCreateRequest(payslips, suppressEmail, suppressNotification);
                JsonMapper.Log(request);
                var response = _coreApi.PayslipsCompaniesCompanyIdPayslipsPostWithHttpInfo(request, bearerToken, companyId);
                if (response.StatusCode != 201) { this.AddError(response); }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        void IPayslipService.UpdatePayslip(Payslip payslip, string bearerToken, string companyId, string employmentId, bool suppressEmail = false, bool suppressNotifications = false)
        {
            try
            {
                var request = GetUpdateRequest(payslip, suppressEmail, suppressNotifications);
                JsonMapper.Log(request);
                var response = _coreApi.PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchWithHttpInfo(request, bearerToken, companyId, payslip.Id, employmentId);
                // Same route and 204 rule as UpdatePayslipAsync, but this path also passes the
                // request to JsonMapper.Log before sending it.
                if (response.StatusCode != 204) { this.AddError(response); }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Explicit implementation: reachable only through an IPayslipService reference; it
        /// delegates to the private method of the same name.
        /// </summary>
        PayslipSettingDto IPayslipService.GetPayslipsSettings(string bearerToken, string companyId)
        {
            return GetPayslipsSettings(bearerToken, companyId);
        }

        async Task<PayslipSettingDto> IPayslipService.GetPayslipsSettingsAsync(string bearerToken, string companyId)
        {
            return await GetPayslipsSettingsAsync(bearerToken, companyId);
        }

        async Task IPayslipService.UpdatePayslipsSettingsAsync(PayslipSettingDto payslipSetting, string bearerToken, string companyId)
        {
            // Built before the try, so an exception from building the request is not passed to
            // HandleException.
            var request = GetUpdatePayslipsSettingsRequest(payslipSetting);
            try
            {
                // Fetches the current settings synchronously, only to learn their id; the
                // PayslipSettingId on the argument is never used.
                var settings = GetPayslipsSettings(bearerToken, companyId);
                // When the fetch failed, it has already reported the error, and no PATCH is sent.
                if (settings != null)
                {
                    // Success is 204; any other status is reported through AddError.
                    var response = await _coreApi.PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsyncWithHttpInfo(request,
                        bearerToken, companyId, settings.PayslipSettingId);
                    if (response.StatusCode != 204) { this.AddError(response); }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        #endregion ESS Interface
    }
}
