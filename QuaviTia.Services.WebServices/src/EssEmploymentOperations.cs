/*
 * Sends one employee's employment record to the Employee Self Service portal, either creating it
 * by POST or updating it by PATCH. Both methods first reject a person with no usable Id. Next the
 * request creator builds the body, and the HTTP status code is turned into an
 * IResult<EssResultType>. Creation succeeds only on 201 Created and update only on 204 No Content.
 * Other codes give a failed result with Data left at Exception, and exceptions are converted by
 * HandleServiceExceptions with a message prefix.
 */
using System;
using System.Collections.Generic;
using ESSClient.Api;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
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
        /// Wires an EmploymentApi aimed at the runtime ServiceUrl with a fresh
        /// EmploymentRequestCreator.
        /// </summary>
        public EssEmploymentOperations() : this(
            new EmploymentApi(RuntimeSettings.Instance.ServiceUrl), new EmploymentRequestCreator()) { }

        internal EssEmploymentOperations(IEmploymentApi api, IEmploymentRequestCreator creator)
        {
            _essApi = api;
            _creator = creator;
        }

        public IResult<EssResultType> InsertEmployment(EssPersonDto person, string companyId, string cloudIdToken)
        {
            // Data defaults to Exception, so the validation and non-201 paths report Exception.
            var result = new Result<EssResultType>
            {
                Data = EssResultType.Exception
            };

            // A null person, a null Id, or an Id equal to the default Guid stops here before any
            // API call.
            if (person == null || person.Id == null || person.Id == default(Guid))
            {
                result.Messages = new List<string> { "Could not submit employee to Employee Self Service web portal as mandatory data was missing." };
                return result;
            }

            try
            {
                // The company id is a path parameter; the creator turns the person into the POST
                // body.
                var response = _essApi.CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(_creator.GetCreateEmploymentRequest(person), cloudIdToken, companyId);

                // Only 201 Created counts as success for a new employment.
                if (response.StatusCode == (int)System.Net.HttpStatusCode.Created)
                {
                    result.Succeeded = true;
                    result.Data = EssResultType.Success;
                    result.Messages = new List<string> { $"Employee {person.Forename} {person.Surname} successfully uploaded to Employee Self Service web portal." };
                    return result;
                }

                // The message carries both the numeric code and its HttpStatusCode name, for
                // example "500: ... - InternalServerError".
                result.Messages = new List<string> { $"{response.StatusCode}: Failed to upload employee to the Employee Self Service web portal - {Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)}" };
                return result;
            }
            catch (System.Exception ex)
            {
                return new HandleServiceExceptions().HandleException(ex, "Failed to upload employee to the Employee Self Service web portal -");
            }
        }

        public IResult<EssResultType> UpdateEmployment(EssPersonDto person, string companyId,
            string cloudIdToken)
        {
            var result = new Result<EssResultType>
            {
                Data = EssResultType.Exception
            };

            if (person == null || person.Id == null || person.Id == default(Guid))
            {
                result.Messages = new List<string>
                {
                    "Could not submit employee to Employee Self Service web portal as mandatory data was missing."
                };
                return result;
            }

            try
            {
                // The employment id in the path is the person's Id in lower-case hyphenated form,
                // so the update targets the record created from the same Id.
                var response = _essApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(
                    _creator.GetUpdateEmploymentRequest(person), 
                    cloudIdToken, 
                     companyId, 
                     person.Id.ToString("D")?.ToLowerInvariant());

                // A PATCH is successful only on 204 No Content, not on 200 or 201.
                if (response.StatusCode == (int) System.Net.HttpStatusCode.NoContent)
                {
                    result.Succeeded = true;
                    result.Data = EssResultType.Success;
                    // The success text matches the insert message, so callers cannot tell an
                    // update from a create by message alone.
                    result.Messages = new List<string>
                        {$"Employee {person.Forename} {person.Surname} successfully uploaded to Employee Self Service web portal."};
                    return result;
                }

                // Unlike InsertEmployment this path does not return here but falls through to the
                // final return.
                result.Messages = new List<string>
                {
                    $"{response.StatusCode}: Failed to upload employee to the Employee Self Service web portal - {Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)}"
                };

            }
            catch (System.Exception ex)
            {
                return new HandleServiceExceptions().HandleException(ex,
                    "Failed to upload employee to the Employee Self Service web portal -");
            }

            return result;
        }
    }
}
