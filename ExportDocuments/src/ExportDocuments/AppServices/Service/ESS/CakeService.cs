/*
 * Wraps one company's calls to a remote service's HR settings, core person, group and person-group
 * APIs, and turns every failure into entries in a shared validation log instead of a thrown
 * exception. BaseService holds the log, company, token and profiler. Its HandleException records
 * the error and may trigger a ConnectCommand cleanup for the company. CakeService builds its four
 * API clients from the runtime service URL. Each public method catches any exception, passes it to
 * HandleException, and then returns null, a list built so far, or nothing. The user-listing
 * methods first page through every person by next-page token, then fetch each person's groups with
 * one call per person.
 */
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Net; 
using SDK.CrossCutting;
using SDK.API.Interfaces;
using SDK.AppServices;
using ExportDocuments.AppServices.RequestCommands;
using ExportDocuments.AppServices.Service.ESS.Utilities;
using DomainProjection = ExportDocuments.DomainServices.Projections;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.Enums;

namespace ExportDocuments.AppServices.Service.ESS
{
    /// <summary>
    /// Base for API wrappers: keeps the validation log and the context HandleException needs to
    /// build a ConnectCommand.
    /// </summary>
    internal abstract class BaseService
    {
        /// <summary>
        /// Protected so subclasses can report into the same collection that HandleException
        /// inspects.
        /// </summary>
        protected readonly IValidationCollection _log;
        private readonly DomainProjection.Company _company;
        private readonly IToken _token;
        private readonly IProfiler _profiler; 
        internal BaseService(IValidationCollection log, DomainProjection.Company company, IToken token, IProfiler profiler) 
        {
            _log = log;
            _company = company;
            _token = token;
            _profiler = profiler; 
        }

        /// <summary>
        /// Records the HTTP status code as the Id and its HttpStatusCode name as the Description; a
        /// code that is not a defined enum value gets a null Description from Enum.GetName.
        /// </summary>
        protected void AddError(ApiResponse<object> response)
        {
            if (response != null)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    Id = response.StatusCode,
                    Description = Enum.GetName(typeof(HttpStatusCode),
                        response.StatusCode)
                });
            }
        }

        protected void AddError<T>(ApiResponse<T> response)
        {
            if (response != null)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    Id = response.StatusCode,
                    Description = Enum.GetName(typeof(HttpStatusCode),
                        response.StatusCode)
                });
            }
        }

        protected void HandleException(Exception e, string errorDescriptor = null)
        {
            HandleServiceExceptions.HandleException(e, _log, errorDescriptor);

            // Returns without cleanup unless the log holds any Error-type entry, including entries
            // added before this call, or the exception is an ApiException with 403 or 401. For
            // example, an ApiException with 401 always reaches the cleanup, even when nothing was
            // logged as an error.
            if ((_log == null || !_log.Any(x => x.ResultType == ValidationResultType.Error)) && !(
                    e is ApiException &&
                    (((ApiException)e).ErrorCode == (int)HttpStatusCode.Forbidden
                     || ((ApiException)e).ErrorCode == (int)HttpStatusCode.Unauthorized)))
            {
                return;
            }

            // Cleanup is keyed by the company's service UID, not by the companyId passed to the
            // individual API calls.
            new ConnectCommand(_log, _token, _profiler, _company.CompanyUidForService).CleanupCloudId();
        }
    }
    internal class CakeService : BaseService
    {
        private readonly CoreApi _coreApi;
        private readonly GroupsApi _groupApi;
        private readonly PersonGroupApi _personGroupApi;
        private readonly HRApi _hrApi;

        internal CakeService(IValidationCollection log, DomainProjection.Company company, IToken token, IProfiler profiler) : base(log, company, token, profiler) 
        {
            // The URL is read once here, so a change to the runtime setting later does not affect
            // this instance's clients.
            _coreApi = new CoreApi(Settings.RuntimeSettings.Instance.serviceurl);
            _groupApi = new GroupsApi(Settings.RuntimeSettings.Instance.serviceurl);
            _personGroupApi = new PersonGroupApi(Settings.RuntimeSettings.Instance.serviceurl);
            _hrApi = new HRApi(Settings.RuntimeSettings.Instance.serviceurl);
        }

        public string GetCakeSubdomain(string companyId, string bearerToken)
        {
            try
            {
                var response = _hrApi.CompaniesCompanyIdHrSettingsGetWithHttpInfo(companyId, bearerToken);
                // A null response, null Data or an empty array all fall through to return null, as
                // does any caught exception.
                if (response != null && response.Data != null && response.Data.Length != 0)
                {
                    // only ever one hr settings instance
                    return response.Data[0].SubDomain;
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        public CompanyGroupsResponse GetCakeGroups(string companyId, string bearerToken)
        {
            try
            {
                var response = _groupApi.CoreCompaniesCompanyIdGroupsGetWithHttpInfo(companyId, bearerToken);
                return response?.Data;
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        public string AddCakeUser(string companyId, string bearerToken, string emailAddress)
        {
            try
            {
                var personRequest = new CreatePersonRequest(emailAddress);

                var response = _coreApi.CoreCompaniesCompanyIdPersonsPostWithHttpInfo(personRequest, bearerToken, companyId);
                // Null-conditional chain: a missing response or body yields null rather than
                // throwing, so callers cannot tell "no id" from a logged failure without checking
                // the log.
                return (response?.Data)?.Id;
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        public void AddCakeAssociation(string companyId, string bearerToken, string emailAddress, string groupId, string personId, bool suppressEmail)
        {
            try
            {
                // The request carries only the email-suppression flag and the group; the person is
                // identified by personId in the URL.
                var request = new AddPersonGroupRequest(suppressEmail, groupId);
                _personGroupApi.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostWithHttpInfo(request, bearerToken, companyId, personId);
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }
        }

        public void RemoveCakeAssociation(string companyId, string bearerToken, string emailAddress, string groupId, string personId)
        {
            try
            {
                // Sent as a PATCH on the person's group path; note the argument order (company,
                // person, group, token) differs from the POST above.
                _personGroupApi.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchWithHttpInfo(companyId, personId, groupId, bearerToken);
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }
        }

        public void DeletePerson(string companyId, string bearerToken, string personId)
        {
            try
            {
                _coreApi.CoreCompaniesCompanyIdPersonsPersonIdDeleteWithHttpInfo(companyId, personId, bearerToken);
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// Lists every person with ACTIVE status, flagging Cake and Payslips access when the person
        /// is in a group named "manager" (any case) for that application.
        /// </summary>
        public List<OnlineServicesAccessRightsDTO> GetAllUsers(string companyId, string bearerToken)
        {
            var list = new List<OnlineServicesAccessRightsDTO>();

            try
            {
                string nextPageToken = null;
                var people = new List<Person>();
                // The first call sends a null token to get page one; the loop ends when NextToken
                // is null, which also happens when the response or its body is null.
                do
                {
                    var response = _coreApi.CoreCompaniesCompanyIdPersonsGetWithHttpInfo(companyId, bearerToken, null, null, nextPageToken);

                    if (response?.Data?.Items != null)
                    {
                        people.AddRange(response.Data.Items);
                    }

                    nextPageToken = response?.Data?.NextToken;

                } while (nextPageToken != null);

                foreach (var employee in people)
                {
                    // One request per person, so the total calls are pages plus people; an
                    // exception here stops the loop and returns the people added so far.
                    var response = _personGroupApi.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetWithHttpInfo(companyId, employee.Id, bearerToken);

                    list.Add(new OnlineServicesAccessRightsDTO
                    {
                        UserStatus = ESSUserStatus.ACTIVE,
                        EmailAddress = employee.Email,
                        UUID = employee.Id,
                        IsCakeUser = response?.Data != null && response.Data.Any(x => x.Application == PersonGroup.ApplicationEnum.Cake && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase)),
                        IsPayslipsUser = response?.Data != null && response.Data.Any(x => x.Application == PersonGroup.ApplicationEnum.Payslips && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase))
                    });
                }
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }         

            return list;
        }

        /// <summary>
        /// Like GetAllUsers, but keeps only people who are managers in both Cake and Payslips; for
        /// example, a Cake-only manager is left out of the list.
        /// </summary>
        public List<OnlineServicesAccessRightsDTO> GetCakeUsers(string companyId, string bearerToken)
        {
            var list = new List<OnlineServicesAccessRightsDTO>();

            try
            {
                string nextPageToken = null;
                var people = new List<Person>();
                do
                {
                    var response = _coreApi.CoreCompaniesCompanyIdPersonsGetWithHttpInfo(companyId, bearerToken, null, null, nextPageToken);

                    if (response?.Data?.Items != null)
                    {
                        people.AddRange(response.Data.Items);
                    }

                    nextPageToken = response?.Data?.NextToken;

                } while (nextPageToken != null);

                foreach (var employee in people)
                {
                    var response = _personGroupApi.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetWithHttpInfo(companyId, employee.Id, bearerToken);

                    if (response?.Data != null && response.Data.Any(x => x.Application == PersonGroup.ApplicationEnum.Cake && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // If the user doesn't have the manager role for the Payslips service (group), then the user doesn't have Cake
                        //  so can't be imported (it'll fail) so we just drop it
                        if (response.Data.Any(x => x.Application == PersonGroup.ApplicationEnum.Payslips && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            // Both flags are set to true because the two checks above have already
                            // required both memberships.
                            list.Add(new OnlineServicesAccessRightsDTO
                            {
                                UserStatus = ESSUserStatus.ACTIVE,
                                EmailAddress = employee.Email,
                                UUID = employee.Id,
                                IsCakeUser = true,
                                IsPayslipsUser = true
                            });
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                HandleException(e);
            }

            return list;
        }
    }

    /// <summary>
    /// Validation result that also carries a typed list of items attached to the error.
    /// </summary>
    internal class ConflictValidationResult<T> : ValidationResultClientImpl
    {
        internal List<T> Data { get; set; }
    }

    /// <summary>
    /// Shape for deserialising an error body of the form {"error":{"message":..., "data":[...]}}.
    /// </summary>
    public class ConflictRootObjectError
    {
        public ConflictError error { get; set; }
    }

    public class ConflictError
    {
        public string message { get; set; }
        public string[] data { get; set; }
    }
}
