/*
 * Wraps the generated employment API client so callers can list, create, update and delete
 * employments, and add or remove services on them. Each method builds a request model from an
 * Employment and calls one endpoint with the bearer token and company id. It then compares the
 * returned status with the single code that endpoint gives on success: a mismatch goes to
 * AddError, and a thrown exception goes to HandleException, both from BaseService. The async
 * members each make one call, while the explicit IEmploymentService members are synchronous, and
 * the synchronous list calls follow NextToken paging. The _suppressEmail flag fixed at
 * construction feeds every create request and most add-service requests.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ESSClient.Api;
using ESSClient.Model;
using ExportDocuments.AppServices.Helpers;
using ExportDocuments.AppServices.Mappers;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using ESSClient.Client;

namespace ExportDocuments.AppServices.Service.ESS
{
    internal class EmploymentService : BaseService, IEmploymentService
    {
        /// <summary>
        /// Client that performs every HTTP call in this class; it is either built from the
        /// configured service URL or supplied by the caller.
        /// </summary>
        private readonly IEmploymentApi _coreApi;
        /// <summary>
        /// Declared nullable, but both constructors assign it from a non-nullable bool that
        /// defaults to false, so it always holds a value here.
        /// </summary>
        private readonly bool? _suppressEmail;

        /// <summary>
        /// Reads RuntimeSettings.Instance.serviceurl once, when the instance is built, and creates
        /// its own EmploymentApi from it.
        /// </summary>
        internal EmploymentService(
            IValidationCollection log,
            Company company,
            IToken token,
            IProfiler profiler,
            bool suppressEmail = false)
            : base(log, company, token, profiler)
        {
            _suppressEmail = suppressEmail;
            _coreApi = new EmploymentApi(RuntimeSettings.Instance.serviceurl);
        }

        /// <summary>
        /// Takes an already built IEmploymentApi, so any implementation can stand in for the
        /// generated client; everything else matches the other constructor.
        /// </summary>
        internal EmploymentService(
            IEmploymentApi coreApi,
            IValidationCollection log,
            Company company,
            IToken token,
            IProfiler profiler,
            bool suppressEmail = false)
            : base(log, company, token, profiler)
        {
            _suppressEmail = suppressEmail;
            _coreApi = coreApi;
        }

        /// <summary>
        /// Fetches employments with one call and no paging arguments, so only the items in that
        /// single response are returned, unlike the synchronous GetEmployments, which follows
        /// NextToken. A non-200 status is recorded through AddError and yields an empty list. An
        /// exception goes to HandleException, and if that returns, the method falls through to an
        /// empty list as well.
        /// </summary>
        public async Task<IList<Employment>> GetEmploymentsAsync(string bearerToken, string companyId)
        {
            try
            {
                var list = new List<Employment>();
                var response = await _coreApi.CoreCompaniesCompanyIdEmploymentsGetAsyncWithHttpInfo(companyId, bearerToken);

                if (response.StatusCode != 200)
                {
                    AddError(response);
                    return new List<Employment>();
                }

                list.AddRange(response.Data.Items);
                return list;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return new List<Employment>();
        }

        public async Task InsertEmploymentAsync(Employment employment, string bearerToken, string companyId)
        {
            try
            {
                // Copies every Employment field into the create request. The id and _suppressEmail
                // are sent only on create. Pay frequency and marital status go through converters
                // specific to the create request type.
                var employmentRequest = new CreateEmploymentRequest(_suppressEmail: _suppressEmail, id: employment.Id,
                    firstname: employment.Firstname,
                    surname: employment.Surname, rtiPayrollId: employment.RtiPayrollId,
                    reference: employment.Reference, niNumber: employment.NiNumber.StripTemporaryNiNumber(),
                    email: employment.Email,
                    payFrequency: EnumConversionHelper.ToCreateEmploymentRequestPayFrequencyEnum(employment.PayFrequency),
                    director: employment.Director,
                    deptRef: employment.DeptRef, deptName: employment.DeptName,
                    costCentreRef: employment.CostCentreRef, costCentreName: employment.CostCentreName,
                    empStartDate: employment.EmploymentStartDate, empEndDate: employment.EmploymentEndDate,
                    worksNumber: employment.WorksNumber, dateOfBirth: employment.DateOfBirth,
                    telephone: employment.Telephone, country: employment.Country, wvOptOut: employment.WvOptOut,
                    postcode: employment.Postcode, addressLine1: employment.AddressLine1,
                    addressLine2: employment.AddressLine2,
                    addressLine3: employment.AddressLine3, addressLine4: employment.AddressLine4,
                    addressLine5: employment.AddressLine5,
                    bankName: employment.BankName, bankAccountName: employment.BankAccName,
                    bankAccountNumber: employment.BankAccNumber, bankSortCode: employment.BankSortCode,
                    mobilePhone: employment.MobilePhone,
                    maritalStatus: EnumConversionHelper.ToCreateEmploymentRequestEnum(employment.MaritalStatus)
                );

                var response = await _coreApi.CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(employmentRequest, bearerToken, companyId);
                // Only 201 counts as success for this POST; any other status, including other 2xx
                // codes, is passed to AddError.
                if (response.StatusCode != 201)
                {
                    AddError(response);
                }
            }
            catch (Exception ex)
            {
                // Passes the first name, surname and email as extra context, so the failure
                // identifies which employment it came from.
                HandleException(ex, $"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }

        public async Task UpdateEmploymentAsync(Employment employment, string bearerToken, string companyId)
        {
            try
            {
                // The update request carries no id and no email-suppression flag; the employment
                // is identified by employment.Id, passed separately to the PATCH call below.
                var updateEmploymentRequest = new UpdateEmploymentRequest(
                    firstname: employment.Firstname,
                    surname: employment.Surname, rtiPayrollId: employment.RtiPayrollId,
                    reference: employment.Reference, niNumber: employment.NiNumber.StripTemporaryNiNumber(),
                    email: employment.Email,
                    payFrequency: EnumConversionHelper.ToUpdateEmploymentRequestPayFrequencyEnum(employment.PayFrequency),
                    director: employment.Director,
                    deptRef: employment.DeptRef, deptName: employment.DeptName,
                    costCentreRef: employment.CostCentreRef, costCentreName: employment.CostCentreName,
                    empStartDate: employment.EmploymentStartDate, empEndDate: employment.EmploymentEndDate,
                    worksNumber: employment.WorksNumber, dateOfBirth: employment.DateOfBirth,
                    telephone: employment.Telephone, country: employment.Country, wvOptOut: employment.WvOptOut,
                    postcode: employment.Postcode, addressLine1: employment.AddressLine1,
                    addressLine2: employment.AddressLine2,
                    addressLine3: employment.AddressLine3, addressLine4: employment.AddressLine4,
                    addressLine5: employment.AddressLine5,
                    bankName: employment.BankName, bankAccountName: employment.BankAccName,
                    bankAccountNumber: employment.BankAccNumber, bankSortCode: employment.BankSortCode,
                    mobilePhone: employment.MobilePhone,
                    maritalStatus: EnumConversionHelper.ToUpdateEmploymentRequestEnum(employment.MaritalStatus));

                var response = await _coreApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(
                    updateEmploymentRequest, bearerToken, companyId, employment.Id);

                // The PATCH succeeds only with 204, so there is no response body to read.
                if (response.StatusCode != 204)
                {
                    AddError(response);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, $"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }

        /// <summary>
        /// Reads all pages. Each call asks for up to RuntimeSettings.Instance.DownloadPageSize
        /// items and passes the previous NextToken, starting from null for the first page. Example:
        /// with a page size of 100, if the server returns 100, 100 and 50 items with no token on
        /// the last page, three calls are made and the list holds 250.
        /// </summary>
        IList<Employment> IEmploymentService.GetEmployments(string bearerToken, string companyId)
        {
            try
            {
                var list = new List<Employment>();

                string next = null;
                do
                {
                    var response = _coreApi.CoreCompaniesCompanyIdEmploymentsGetWithHttpInfo(companyId, bearerToken,
                        maxPageSize: RuntimeSettings.Instance.DownloadPageSize, nextToken: next);

                    // Clearing next and continuing jumps to the while condition, which then ends
                    // the loop, so the pages gathered before the failure are still returned.
                    if (response.StatusCode != 200)
                    {
                        AddError(response);
                        next = null;
                        continue;
                    }

                    // An empty or missing token ends the loop once this page's items have been
                    // added.
                    next = response.Data?.NextToken;
                    list.AddRange(response.Data.Items);
                } while (!string.IsNullOrEmpty(next));

                return list;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return new List<Employment>();
        }

        /// <summary>
        /// Same paging loop as GetEmployments, but the list call also gets a service filter as its
        /// third argument.
        /// </summary>
        IList<Employment> IEmploymentService.GetServiceEmployments(string bearerToken, string companyId,
            Employment.ServicesEnum essServices)
        {
            try
            {
                var list = new List<Employment>();

                string next = null;
                string essServiceFilter = null;
                // The filter starts from null, is built once by AppendESSServiceFilter from the
                // requested services, and is reused unchanged for every page.
                essServiceFilter = essServiceFilter.AppendESSServiceFilter(essServices);

                do
                {
                    var response =
                        _coreApi.CoreCompaniesCompanyIdEmploymentsGetWithHttpInfo(companyId, bearerToken,
                            essServiceFilter,
                            RuntimeSettings.Instance.DownloadPageSize, nextToken: next);

                    if (response.StatusCode != 200)
                    {
                        AddError(response);
                        next = null;
                        continue;
                    }

                    next = response.Data?.NextToken;
                    list.AddRange(response.Data.Items);
                } while (!string.IsNullOrEmpty(next));

                return list;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return new List<Employment>();
        }

        /// <summary>
        /// Synchronous form of InsertEmploymentAsync, with the same request mapping, the same 201
        /// success check and the same error context.
        /// </summary>
        void IEmploymentService.InsertEmployment(Employment employment, string bearerToken, string companyId)
        {
            try
            {
                var employmentRequest = new CreateEmploymentRequest(_suppressEmail: _suppressEmail, id: employment.Id,
                    firstname: employment.Firstname,
                    surname: employment.Surname, rtiPayrollId: employment.RtiPayrollId,
                    reference: employment.Reference, niNumber: employment.NiNumber.StripTemporaryNiNumber(),
                    email: employment.Email,
                    payFrequency: EnumConversionHelper.ToCreateEmploymentRequestPayFrequencyEnum(employment.PayFrequency),
                    director: employment.Director,
                    deptRef: employment.DeptRef, deptName: employment.DeptName,
                    costCentreRef: employment.CostCentreRef, costCentreName: employment.CostCentreName,
                    empStartDate: employment.EmploymentStartDate, empEndDate: employment.EmploymentEndDate,
                    worksNumber: employment.WorksNumber, dateOfBirth: employment.DateOfBirth,
                    telephone: employment.Telephone, country: employment.Country, wvOptOut: employment.WvOptOut,
                    postcode: employment.Postcode, addressLine1: employment.AddressLine1,
                    addressLine2: employment.AddressLine2,
                    addressLine3: employment.AddressLine3, addressLine4: employment.AddressLine4,
                    addressLine5: employment.AddressLine5,
                    bankName: employment.BankName, bankAccountName: employment.BankAccName,
                    bankAccountNumber: employment.BankAccNumber, bankSortCode: employment.BankSortCode,
                    mobilePhone: employment.MobilePhone,
                    maritalStatus: EnumConversionHelper.ToCreateEmploymentRequestEnum(employment.MaritalStatus)
                );

                var response = _coreApi.CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(employmentRequest, bearerToken, companyId);
                if (response.StatusCode != 201)
                {
                    AddError(response);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, $"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }

        /// <summary>
        /// Synchronous form of UpdateEmploymentAsync. The id is again sent only as the separate
        /// PATCH argument, and 204 is the only success status.
        /// </summary>
        void IEmploymentService.UpdateEmployment(Employment employment, string bearerToken, string companyId)
        {
            try
            {
                var updateEmploymentRequest = new UpdateEmploymentRequest(
                    firstname: employment.Firstname,
                    surname: employment.Surname, rtiPayrollId: employment.RtiPayrollId,
                    reference: employment.Reference, niNumber: employment.NiNumber.StripTemporaryNiNumber(),
                    email: employment.Email,
                    payFrequency: EnumConversionHelper.ToUpdateEmploymentRequestPayFrequencyEnum(employment.PayFrequency),
                    director: employment.Director,
                    deptRef: employment.DeptRef, deptName: employment.DeptName,
                    costCentreRef: employment.CostCentreRef, costCentreName: employment.CostCentreName,
                    empStartDate: employment.EmploymentStartDate, empEndDate: employment.EmploymentEndDate,
                    worksNumber: employment.WorksNumber, dateOfBirth: employment.DateOfBirth,
                    telephone: employment.Telephone, country: employment.Country, wvOptOut: employment.WvOptOut,
                    postcode: employment.Postcode, addressLine1: employment.AddressLine1,
                    addressLine2: employment.AddressLine2,
                    addressLine3: employment.AddressLine3, addressLine4: employment.AddressLine4,
                    addressLine5: employment.AddressLine5,
                    bankName: employment.BankName, bankAccountName: employment.BankAccName,
                    bankAccountNumber: employment.BankAccNumber, bankSortCode: employment.BankSortCode,
                    mobilePhone: employment.MobilePhone,
                    maritalStatus: EnumConversionHelper.ToUpdateEmploymentRequestEnum(employment.MaritalStatus));

                var response = _coreApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(
                    updateEmploymentRequest, bearerToken, companyId, employment.Id);

                if (response.StatusCode != 204)
                {
                    AddError(response);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, $"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }

        /// <summary>
        /// Deletes by employment.Id alone; the other Employment fields serve only as error context.
        /// Only 204 counts as success.
        /// </summary>
        public void RemoveEmployment(Employment employment, string bearerToken, string companyId)
        {
            try
            {
                var response = _coreApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteWithHttpInfo(companyId, employment.Id, bearerToken);

                if (response.StatusCode != 204)
                {
                    AddError(response);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex,$"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }

        /// <summary>
        /// Returns true only when the GET returns a body. A 404 or 409 thrown as ApiException
        /// yields false without being reported. Other ApiExceptions and all other exceptions go to
        /// HandleException, and if it returns, the result is false.
        /// </summary>
        public bool DoesEmploymentExist(string employmentId, string bearerToken, string companyId)
        {
            try
            {
                ApiResponse<EmploymentResponse> result = _coreApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdGetWithHttpInfo(companyId, employmentId, bearerToken);

                // Statuses 200 and 202 are accepted here, so only statuses other than 200, 202,
                // 404 and 409 are logged.
                if (result.StatusCode != 200 && result.StatusCode != 202 && result.StatusCode != 409 && result.StatusCode != 404)
                {
                    AddError(result);
                }

                // Existence depends on whether a body came back, not on the status, so a 202
                // without data still returns false.
                return result?.Data != null;
            }
            catch (ApiException e)
            {
                // A 404 returns false at once; a 409 is also swallowed and reaches the final
                // return false.
                if (e.ErrorCode == 404)
                {
                    return false;
                }
                else
                    if (e.ErrorCode != 409)
                {
                    HandleException(e);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// Asks the API to add a service to the employment. A 409 is accepted whether it arrives as
        /// a status code or as an ApiException, so it is neither passed to AddError nor to
        /// HandleException.
        /// </summary>
        public void AddEmploymentService(Employment employment, string bearerToken, string companyId, Employment.ServicesEnum serviceToAdd)
        {
            try
            {
                // For SERVICE5 the request always sends false for _suppressEmail, whatever the
                // constructor was given; every other service sends the configured flag.
                var requestBody = new AddEmploymentServiceRequest(_suppressEmail:
                    serviceToAdd == Employment.ServicesEnum.SERVICE5 ? false : _suppressEmail,
                    service: EnumConversionHelper.ToAddEmploymentRequestEnum(serviceToAdd));
                    var response = _coreApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(requestBody, bearerToken, companyId, employment.Id);

                // 202 is the expected success status for this endpoint.
                if (response.StatusCode != 202 && response.StatusCode != 409)
                {
                    AddError(response);
                }
            }
            catch (ApiException e)
            {
                if (e.ErrorCode != 409)
                {
                    HandleException(e, $"{employment.Firstname} {employment.Surname} {employment.Email}");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, $"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }

        /// <summary>
        /// Removal sends a PATCH to the services endpoint with the service in the body. Unlike
        /// adding, it reports a 409 like any other failure, and only 202 counts as success.
        /// </summary>
        public void RemoveEmploymentService(Employment employment, string bearerToken, string companyId, Employment.ServicesEnum serviceToRemove)
        {
            try
            {
                var requestBody = new RemoveEmploymentServiceRequest(service: EnumConversionHelper.ToRemoveEmploymentRequestEnum(serviceToRemove));
                var response = _coreApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchWithHttpInfo(requestBody, bearerToken, companyId, employment.Id);

                if (response.StatusCode != 202)
                {
                    AddError(response);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, $"{employment.Firstname} {employment.Surname} {employment.Email}");
            }
        }
    }
}
