/*
 * Moves P60 records between the app's own P60 DTO and the ESS client API: it lists a company's
 * P60s page by page, looks up tax year ids, creates P60s in bulk and patches single P60s. Private
 * helpers copy DTO fields into create or update request bodies, and copy response models back into
 * DTOs. Each public method wraps its remote call in try/catch, sends unexpected status codes to
 * AddError and exceptions to HandleException from BaseService, and returns null or an empty list
 * instead of throwing. Records go out as PUBLISHED unless suppressEmail is set, which switches
 * them to PENDING with today's date as publishedOn.
 */
using ESSClient.Api;
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;
using ExportDocuments.AppServices.Mappers;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices.Projections;
using ESSClient;
using ESSClient.Client;
using ESSClient.Helpers;
using ESSClient.Model;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.Linq;
using P60 = ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects.P60;

namespace ExportDocuments.AppServices.Service.ESS
{
    /// <summary>
    /// Service over two API clients, one for P60s and one for tax years; the bearer token is passed
    /// to each call, not kept in the instance.
    /// </summary>
    internal class P60Service : BaseService, IP60Service
    {
        /// <summary>
        /// Client for the P60 list, create and patch endpoints.
        /// </summary>
        private readonly IP60sApi _coreApi;
        /// <summary>
        /// Client used only to read the list of tax years.
        /// </summary>
        private readonly ITaxYearsApi _taxYearApi;

        /// <summary>
        /// Builds real API clients for both fields, each pointed at the service url from the
        /// RuntimeSettings singleton.
        /// </summary>
        internal P60Service(IValidationCollection log,
                                    Company company,
                                    IToken token,
                                    IProfiler profiler) :
            base(log, company, token, profiler)
        {
            _coreApi = new P60sApi(RuntimeSettings.Instance.serviceurl);
            _taxYearApi = new TaxYearsApi(RuntimeSettings.Instance.serviceurl);
        }

        /// <summary>
        /// Takes caller-supplied IP60sApi and ITaxYearsApi instances in place of the ones built
        /// from RuntimeSettings.
        /// </summary>
        internal P60Service(IP60sApi coreApi,
                                    ITaxYearsApi taxYearApi,
                                    IValidationCollection log,
                                    Company company,
                                    IToken token,
                                    IProfiler profiler) :
            base(log, company, token, profiler)
        {
            _coreApi = coreApi;
            _taxYearApi = taxYearApi;
        }

        /// <summary>
        /// Builds one bulk create body holding a CreateP60Request per DTO, in input order; an empty
        /// list gives a body with an empty P60s list. Every request is stamped PUBLISHED and given
        /// the taxYearId argument, so the tax year on the DTO itself is not sent. InsertP60 may
        /// later rewrite status and publishedOn on each item.
        /// </summary>
        private CompanyIdP60sBody GetCreateRequest(List<P60> p60s, string taxYearId, bool suppressEmail = false)
        {
            var p60Requests = new List<CreateP60Request>();

            foreach (var p60 in p60s)
            {
                // The DTO Id and EmploymentId go into the body here, unlike the update request,
                // where they travel in the URL path instead.
                p60Requests.Add(new CreateP60Request(
                                        id: p60.Id,
                                        adoption: p60.Adoption,
                                        bereavement: p60.Bereavement,
                                        neonatal: p60.Neonatal,
                                        companyCountry: p60.CompanyCountry,
                                        companyLine1: p60.CompanyLine1,
                                        companyLine2: p60.CompanyLine2,
                                        companyLine3: p60.CompanyLine3,
                                        companyLine4: p60.CompanyLine4,
                                        companyLine5: p60.CompanyLine5,
                                        companyName: p60.CompanyName,
                                        companyPAYE: p60.CompanyPAYE,
                                        companyPostcode: p60.CompanyPostcode,
                                        currentEmploymentPay: p60.CurrentEmploymentPay,
                                        currentEmploymentTaxDeducted: p60.CurrentEmploymentTaxDeducted,
                                        employeeForenames: p60.EmployeeForenames,
                                        employeeSurname: p60.EmployeeSurname,
                                        employmentCountry: p60.EmploymentCountry,
                                        employmentId: (LowerCaseString)p60.EmploymentId,
                                        employmentLine1: p60.EmploymentLine1,
                                        employmentLine2: p60.EmploymentLine2,
                                        employmentLine3: p60.EmploymentLine3,
                                        employmentLine4: p60.EmploymentLine4,
                                        employmentLine5: p60.EmploymentLine5,
                                        employmentPAYE: p60.EmploymentPAYE,
                                        employmentPostcode: p60.EmploymentPostcode,
                                        finalTaxCode: p60.FinalTaxCode,
                                        maternity: p60.Maternity,
                                        niContributions: p60.NiContributions,
                                        niNumber: p60.NiNumber,
                                        paternity: p60.Paternity,
                                        payrollNumber: p60.PayrollNumber,
                                        postgradLoanDeductions: Convert.ToInt32(p60.PostgradLoanDeductions),
                                        previousEmploymentPay: p60.PreviousEmploymentPay,
                                        previousEmploymentTaxDeducted: p60.PreviousEmploymentTaxDeducted,
                                        publishedOn: p60.PublishedOn,
                                        sharedParental: p60.SharedParental,
                                        status: CreateP60Request.StatusEnum.PUBLISHED,
                                        studentLoanDeductions: Convert.ToInt32(p60.StudentLoanDeductions),
                                        taxYearId: taxYearId,
                                        totalForYearEmploymentPay: p60.TotalForYearEmploymentPay,
                                        totalForYearEmploymentTaxDeducted: p60.TotalForYearEmploymentTaxDeducted)
                                    );
            }
            // The body constructor takes a nullable flag; wrapping the plain bool means the value
            // sent is never null.
            bool? suppressEmailNotifications = suppressEmail;
            return new CompanyIdP60sBody(suppressemail: suppressEmailNotifications, p60s: p60Requests);
        }

        /// <summary>
        /// Maps one DTO to a patch body with status PUBLISHED. It carries no id, employment id or
        /// tax year id, because UpdateP60 puts the P60 and employment ids into the request path.
        /// UpdateP60 passes only suppressEmail, so suppressNotifications stays false on that path.
        /// </summary>
        private UpdateP60Request GetUpdateRequest(P60 p60, bool suppressEmail = false, bool suppressNotifications = false)
        {
            return new UpdateP60Request(
                                suppressEmails: suppressEmail,
                                suppressNotifications: suppressNotifications,
                                adoption: p60.Adoption,
                                bereavement: p60.Bereavement,
                                neonatal: p60.Neonatal,
                                companyCountry: p60.CompanyCountry,
                                companyLine1: p60.CompanyLine1,
                                companyLine2: p60.CompanyLine2,
                                companyLine3: p60.CompanyLine3,
                                companyLine4: p60.CompanyLine4,
                                companyLine5: p60.CompanyLine5,
                                companyName: p60.CompanyName,
                                companyPAYE: p60.CompanyPAYE,
                                companyPostcode: p60.CompanyPostcode,
                                currentEmploymentPay: p60.CurrentEmploymentPay,
                                currentEmploymentTaxDeducted: p60.CurrentEmploymentTaxDeducted,
                                employeeForenames: p60.EmployeeForenames,
                                employeeSurname: p60.EmployeeSurname,
                                employmentCountry: p60.EmploymentCountry,
                                employmentLine1: p60.EmploymentLine1,
                                employmentLine2: p60.EmploymentLine2,
                                employmentLine3: p60.EmploymentLine3,
                                employmentLine4: p60.EmploymentLine4,
                                employmentLine5: p60.EmploymentLine5,
                                employmentPAYE: p60.EmploymentPAYE,
                                employmentPostcode: p60.EmploymentPostcode,
                                finalTaxCode: p60.FinalTaxCode,
                                maternity: p60.Maternity,
                                niContributions: p60.NiContributions,
                                niNumber: p60.NiNumber,
                                paternity: p60.Paternity,
                                payrollNumber: p60.PayrollNumber,
                                postgradLoanDeductions: Convert.ToInt32(p60.PostgradLoanDeductions),
                                previousEmploymentPay: p60.PreviousEmploymentPay,
                                previousEmploymentTaxDeducted: p60.PreviousEmploymentTaxDeducted,
                                publishedOn: p60.PublishedOn,
                                sharedParental: p60.SharedParental,
                                status: UpdateP60Request.StatusEnum.PUBLISHED,
                                studentLoanDeductions: Convert.ToInt32(p60.StudentLoanDeductions),
                                totalForYearEmploymentPay: p60.TotalForYearEmploymentPay,
                                totalForYearEmploymentTaxDeducted: p60.TotalForYearEmploymentTaxDeducted);
        }

        /// <summary>
        /// Reverses the create mapping for API models, turning ids into strings and parsing the tax
        /// year text into numeric start and end years. Output order matches the response order.
        /// </summary>
        private List<P60> GetP60sFromResponse(List<ESSClient.Model.P60> response)
        {
            var converted = new List<P60>();

            foreach (var p60 in response)
            {
                // Each field is copied one to one except the ids, PublishedOn and the two year
                // fields, which are converted below.
                converted.Add(new P60
                {
                    Id = p60.Id.ToString(),
                    EmploymentId = p60.EmploymentId.ToString(),
                    Adoption = p60.Adoption,
                    Bereavement = p60.Bereavement,
                    Neonatal = p60.Neonatal,
                    CompanyCountry = p60.CompanyCountry,
                    CompanyLine1 = p60.CompanyLine1,
                    CompanyLine2 = p60.CompanyLine2,
                    CompanyLine3 = p60.CompanyLine3,
                    CompanyLine4 = p60.CompanyLine4,
                    CompanyLine5 = p60.CompanyLine5,
                    CompanyName = p60.CompanyName,
                    CompanyPAYE = p60.CompanyPAYE,
                    CompanyPostcode = p60.CompanyPostcode,
                    CurrentEmploymentPay = p60.CurrentEmploymentPay,
                    CurrentEmploymentTaxDeducted = p60.CurrentEmploymentTaxDeducted,
                    EmployeeForenames = p60.EmployeeForenames,
                    EmployeeSurname = p60.EmployeeSurname,
                    EmploymentCountry = p60.EmploymentCountry,
                    EmploymentLine1 = p60.EmploymentLine1,
                    EmploymentLine2 = p60.EmploymentLine2,
                    EmploymentLine3 = p60.EmploymentLine3,
                    EmploymentLine4 = p60.EmploymentLine4,
                    EmploymentLine5 = p60.EmploymentLine5,
                    EmploymentPAYE = p60.EmploymentPAYE,
                    EmploymentPostcode = p60.EmploymentPostcode,
                    FinalTaxCode = p60.FinalTaxCode,
                    Maternity = p60.Maternity,
                    NiContributions = p60.NiContributions,
                    NiNumber = p60.NiNumber,
                    Paternity = p60.Paternity,
                    PayrollNumber = p60.PayrollNumber,
                    PostgradLoanDeductions = p60.PostgradLoanDeductions,
                    PreviousEmploymentPay = p60.PreviousEmploymentPay,
                    PreviousEmploymentTaxDeducted = p60.PreviousEmploymentTaxDeducted,
                    PublishedOn = p60.PublishedOn?.ToString("yyyy-MM-ddTHHmmssZ"),
                    SharedParental = p60.SharedParental,
                    StudentLoanDeductions = p60.StudentLoanDeductions,
                    TotalForYearEmploymentPay = p60.TotalForYearEmploymentPay,
                    TotalForYearEmploymentTaxDeducted = p60.TotalForYearEmploymentTaxDeducted,
                    YearEnd = (short)Convert.ToInt32(p60.TaxYear.Substring(5,4)),
                    YearStart = (short)Convert.ToInt32(p60.TaxYear.Substring(0,4))
                });
            }

            return converted;
        }

        /// <summary>
        /// Returns the id of the tax year whose text begins with the given start year, or null when
        /// the call fails, nothing matches or an exception occurs.
        /// </summary>
        public string GetTaxYearId(ushort startOfTaxYear, string bearerToken)
        {
            try
            {
                var response = _taxYearApi.CoreTaxYearsGetWithHttpInfo(bearerToken);
                // A non-200 status is recorded through AddError, and null is returned without
                // searching.
                if (response.StatusCode != 200)
                {
                    AddError(response);
                    return null;
                }

                // Matches on the decimal text of the year, so 2020 matches "2020-2021". When
                // several entries share that prefix, the first one in response order wins. A null
                // Data gives a null result and falls through to the not-found entry below.
                var taxYear = response.Data
                    ?.FirstOrDefault(x => x._TaxYear.StartsWith(startOfTaxYear.ToString()));

                if (taxYear != null)
                {
                    return taxYear.Id;
                }

                // The 404 here is a code in the validation log, not a status returned by the API;
                // the method then returns null.
                _log.Add(new ValidationResultClientImpl() { Id = 404, Description = $"Unable to find tax year ID for tax year starting {startOfTaxYear}" });
            }
            catch (Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        /// <summary>
        /// Returns every tax year whose first four characters parse as a ushort, paired with its
        /// id. The second tuple element holds the tax year Id despite its declared name, because
        /// tuple element names do not affect the conversion.
        /// </summary>
        public List<(ushort StartOfTaxYear, string VisibleFromDate)> GetTaxYearIds(string bearerToken)
        {
            try
            {
                var response = _taxYearApi.CoreTaxYearsGetWithHttpInfo(bearerToken);
                if (response.StatusCode != 200)
                {
                    AddError(response);
                    // Callers get null both for a failed request and for a null Data, but only the
                    // failed request is logged.
                    return null;
                }

                if (response.Data != null)
                {
                    var taxYears = new List<(ushort startYear, string id)>();
                    foreach (var taxYear in response.Data)
                    {
                        // Entries whose first four characters are not a number in ushort range are
                        // skipped silently. A value shorter than four characters makes Substring
                        // throw, which sends the whole call to the catch and a null result.
                        if (ushort.TryParse(taxYear._TaxYear.Substring(0, 4), out var startYear))
                        {
                            taxYears.Add((startYear, taxYear.Id));
                        }
                    }

                    return taxYears;
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IP60Service
        /// reference. It follows NextToken pages until the token is null or empty and concatenates
        /// every page's items in order.
        /// </summary>
        IList<P60> IP60Service.GetP60s(string bearerToken, string companyId)
        {
            try
            {
                var p60List = new List<P60>();

                // A null token on the first call asks for the first page.
                string nextToken = null;
                do
                {
                    var response = _coreApi.P60sCompaniesCompanyIdP60sGetWithHttpInfo(
                                                                                (LowerCaseString)companyId,
                                                                                bearerToken,
                                                                                null,
                                                                                null,
                                                                                nextToken);

                    // A failed page is logged and ends the loop, so the P60s from earlier pages
                    // are still returned.
                    if (response.StatusCode != 200)
                    {
                        AddError(response);
                        nextToken = null;
                    }
                    else
                    {
                        // The token is read before the items are converted, so the next loop test
                        // uses this page's token.
                        nextToken = response.Data?.NextToken;
                        p60List.AddRange(GetP60sFromResponse(response.Data.Items));
                    }
                }
                while (!string.IsNullOrEmpty(nextToken));

                return p60List;
            }
            catch (Exception e)
            {
                HandleException(e);
            }
            // Reached only after an exception; it returns an empty list, which discards any pages
            // already collected.
            return new List<P60>();
        }

        /// <summary>
        /// Sends every P60 in the list in one POST to the company and expects 201. Failures are
        /// logged, not thrown, so callers must check the validation log to learn the outcome.
        /// </summary>
        public void InsertP60(List<P60> p60, string bearerToken, string companyId, string taxYearId, bool suppressEmail = false)
        {
            try
            {
                var requestBody = GetCreateRequest(p60, taxYearId, suppressEmail);

                // With suppressEmail set, each record is downgraded from PUBLISHED to PENDING, and
                // publishedOn is overwritten with today's date at midnight, since DateTime.Today
                // has a zero time part. The quoted separators make the dashes and colons literal,
                // so the output is the same under any culture.
                if (suppressEmail)
                {
                    foreach (var item in requestBody.P60s)
                    {
                        item.Status = CreateP60Request.StatusEnum.PENDING;
                        item.PublishedOn = DateTime.Today.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'");
                    }
                }
                JsonMapper.Log(requestBody);

                // A single non-201 response is logged once for the whole batch.
                var response = _coreApi.P60sCompaniesCompanyIdP60sPostWithHttpInfo(requestBody, bearerToken, (LowerCaseString)companyId);
                if (response.StatusCode != 201)
                {
                    AddError(response);
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// Patches one P60, found by company, the DTO's EmploymentId and the DTO's Id, and expects
        /// 204 No Content. Any other status is logged rather than thrown.
        /// </summary>
        public void UpdateP60(P60 p60, string bearerToken, string companyId, bool suppressEmail = false)
        {
            try
            {
                var requestBody = GetUpdateRequest(p60, suppressEmail);

                // Same PENDING and midnight publishedOn override as the bulk insert, applied here
                // to the single request.
                if (suppressEmail)
                {
                    requestBody.Status = UpdateP60Request.StatusEnum.PENDING;
                    requestBody.PublishedOn = DateTime.Today.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'");
                }
                JsonMapper.Log(requestBody);

                var response = _coreApi.P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchWithHttpInfo(
                                            requestBody,
                                            bearerToken,
                                            (LowerCaseString)companyId,
                                            (LowerCaseString)p60.EmploymentId,
                                            (LowerCaseString)p60.Id);

                if (response.StatusCode != 204)
                {
                    AddError(response);
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }
    }
}
