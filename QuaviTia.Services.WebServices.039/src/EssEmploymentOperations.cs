/*
 * Creates and updates an employee's employment record through the ESS employment API. Each public
 * method first checks the person, then builds the request body with the injected
 * IEmploymentRequestCreator and sends it synchronously. It then turns the HTTP status into an
 * IResult carrying a user-facing message. Results start as Rejected and change only when the
 * expected status code comes back, and exceptions go through HandleServiceExceptions with a shared
 * message prefix.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Helpers;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    public class EssEmploymentOperations : IEssEmploymentOperations
    {
        private readonly IEmploymentApi _essApi;
        private readonly IEmploymentRequestCreator _creator;

        /// <summary>
        /// Default wiring against RuntimeSettings.Instance.ServiceUrl; the internal constructor
        /// takes substitutes instead.
        /// </summary>
        public EssEmploymentOperations() : this(new EmploymentApi(RuntimeSettings.Instance.ServiceUrl), new EmploymentRequestCreator()) { }

        internal EssEmploymentOperations(IEmploymentApi api, IEmploymentRequestCreator creator)
        {
            _essApi = api;
            _creator = creator;
        }

        public IResult<EssResultType> InsertEmployment(EssPersonDto person, string companyId, string cloudIdToken)
        {
            var result = new Result<EssResultType> { Data = EssResultType.Rejected };

            // A person without a usable Id is turned away before any network call, with Data left
            // at Rejected.
            if (person == null || person.Id == default || person.Id == Guid.Empty)
            {
                result.Messages = new List<string>
                {
                    "Could not submit employee to Employee Self Service web portal as mandatory data was missing."
                };
                return result;
            }

            try
            {
                var resp = _essApi.CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(_creator.GetCreateEmploymentRequest(person),
                    cloudIdToken, (LowerCaseString)companyId);

                // Creation counts as successful only on 201 Created; any other code, including
                // other 2xx codes, falls through to the failure message.
                if (resp.StatusCode == 201)
                {
                    result.Succeeded = true;
                    result.Data = EssResultType.Insert;
                    result.Messages = new List<string>
                    {
                        "Employee " + person.Forename + " " + person.Surname +
                        " successfully uploaded to Employee Self Service web portal."
                    };
                    return result;
                }

                // For example, status 400 gives "400: Failed to upload ... - BadRequest"; for a
                // code that HttpStatusCode does not define, Enum.GetName returns null and the text
                // after the dash is empty.
                result.Messages = new List<string>
                { $"{resp.StatusCode}: Failed to upload employee to the Employee Self Service web portal - {Enum.GetName(typeof(HttpStatusCode), resp.StatusCode)}" };
                return result;
            }
            catch (Exception e)
            {
                return new HandleServiceExceptions().HandleException(e, "Failed to upload employee to the Employee Self Service web portal -");
            }
        }

        public IResult<EssResultType> UpdateEmployment(EssPersonDto person, string companyId, string cloudIdToken)
        {
            var result = new Result<EssResultType> { Data = EssResultType.Rejected };

            if (person == null || person.Id == default || person.Id == Guid.Empty)
            {
                result.Messages = new List<string>
                {
                    "Could not submit employee to Employee Self Service web portal as mandatory data was missing."
                };
                return result;
            }

            try
            {
                // The employment is addressed by the person's Id in lower-case hyphenated form,
                // next to the lower-cased company id.
                var resp = _essApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(
                    _creator.GetUpdateEmploymentRequest(person),
                    cloudIdToken, (LowerCaseString)companyId, (LowerCaseString)person.Id.ToString("D")?.ToLowerInvariant());

                // An update is treated as successful only on 204 No Content.
                if (resp.StatusCode == 204)
                {
                    result.Succeeded = true;
                    result.Data = EssResultType.Insert;
                    result.Messages = new List<string>
                    {
                        "Employee " + person.Forename + " " + person.Surname +
                        " successfully uploaded to Employee Self Service web portal."
                    };
                    return result;
                }

                result.Messages = new List<string>
                { $"{resp.StatusCode}: Failed to upload employee to the Employee Self Service web portal - {Enum.GetName(typeof(HttpStatusCode), resp.StatusCode)}" };
            }
            catch (Exception e)
            {
                return new HandleServiceExceptions().HandleException(e, "Failed to upload employee to the Employee Self Service web portal -");
            }

            // Only a non-204 response reaches this line, carrying the failure message set above.
            return result;
        }
    }
}
