/*
 * Connects the HR domain to the organisation web service client. Each public method maps domain
 * DTOs into request models with AutoMapper, calls the client, and wraps the outcome in a Result.
 * Exceptions are turned into failed results instead of being rethrown. Methods that take a token
 * pass it to the shared client with SetToken before calling. Write calls send a fresh GUID as the
 * idempotency key. Inviting and unlinking HR users go through the inherited ExecuteWithRetryAsync
 * helper. User and role lists are read page by page through PagingUtils.
 */
using AutoMapper;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using V1CreateUserBusinessInviteRequestModel = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org.V1CreateUserBusinessInviteRequestModel;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    /// <summary>
    /// _maxRetries and ExecuteWithRetryAsync come from BaseClient; only CreateHRUserAsync and
    /// DeleteHRUserAsync call that helper.
    /// </summary>
    public class OrgClientApi : QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.BaseClient, IOrgClientApi
    {
        private readonly IOrgClient _orgClient;
        private readonly IMapper _mapper;
        private readonly IOptions<IEmployeesHrOptions> _options;

        public OrgClientApi(IMapper mapper, IOrgClient orgClient, IOptions<IEmployeesHrOptions> options)
        {
            _orgClient = orgClient ?? throw new ArgumentNullException(nameof(orgClient));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _options = options ?? throw new ArgumentNullException(nameof(options));
            // MaxRetries is read once here, and construction throws when options.Value or
            // MaxRetries is null.
            _maxRetries = options?.Value?.MaxRetries ?? throw new ArgumentNullException(nameof(options.Value));
        }

        public async Task<IResult<BusinessInfoResultDto>> GetCompanyDetailsAsync(Guid businessId, string token)
        {
            // SetToken runs before the try block, so a failure there escapes as an exception
            // rather than a failed result.
            _orgClient.SetToken(token);

            try
            {
                var responseBusinessDetails = await _orgClient.V1BusinessesInformationAsync(businessId);

                var resultBusinessInfoDto = new Result<BusinessInfoResultDto>
                {
                    Succeeded = true,
                    Data = _mapper.Map<BusinessInfoResultDto>(responseBusinessDetails.Result)
                };

                return resultBusinessInfoDto;
            }
            catch (Exception ex)
            {
                // A failure in the service call or in mapping the response both end up here as a
                // failed result.
                var errorResult = ExceptionResult<BusinessInfoResultDto>.FromException(ex);
                return errorResult;
            }
        }


        public async Task<IResult> UpdateCompanyDetailsAsync(BusinessDetailsDto businessDetails, Guid businessId)
        {
            try
            {
                // The null check throws inside the try, so a null DTO comes back as a failed
                // ExceptionResult, not as a thrown exception.
                if (businessDetails is null)
                {
                    throw new ArgumentNullException(nameof(businessDetails));
                }

                var updateBusinessRequest = _mapper.Map<V1UpdateBusinessResponseModel>(businessDetails);

                // A new key is made on each call, so calling this method twice sends two separate
                // requests rather than a replay of one.
                var xIdempotencyKey = Guid.NewGuid().ToString();

                var response = await _orgClient.V1BusinessesPatchAsync(xIdempotencyKey, updateBusinessRequest, businessId);

                // Success only means the client returned a non-null response; the response content
                // is not inspected.
                var result = new Result
                {
                    Succeeded = response != null
                };

                return result;
            }
            catch (Exception ex)
            {
                var errorResult = ExceptionResult.FromException(ex);
                return errorResult;
            }
        }

        public async Task<IResult> UpdateCompanyAddressAsync(BusinessAddressDto addressDetails, Guid businessId, Guid businessAddressId)
        {
            try
            {
                if (addressDetails is null)
                {
                    throw new ArgumentNullException(nameof(addressDetails));
                }

                // Mirrors UpdateCompanyDetailsAsync: null input is turned into a failed result, a
                // fresh idempotency key is used, and success means a non-null response.
                var updateBusinessAddressRequest = _mapper.Map<V1UpdateBusinessAddressRequestModel>(addressDetails);

                var xIdempotencyKey = Guid.NewGuid().ToString();

                var response = await _orgClient.V1BusinessesAddressesPatchAsync(xIdempotencyKey, updateBusinessAddressRequest, businessId, businessAddressId);

                var result = new Result
                {
                    Succeeded = response != null
                };

                return result;
            }
            catch (Exception ex)
            {
                var errorResult = ExceptionResult.FromException(ex);
                return errorResult;
            }
        }

        public async Task<IResult<ICollection<HRUser>>> GetHRUsersAsync(Guid businessId, Guid accountId, string token)
        {
            _orgClient.SetToken(token);

            try
            {
                // Each page request uses the configured DownloadPageSize, or null when
                // options.Value is null; the first three arguments are passed as null.
                var getUserResponse = await PagingUtils.GetPaginatedAsync(
                    page => _orgClient.V1AccountsUsersGetAsync(null, null, null, page, _options.Value?.DownloadPageSize, accountId));

                // Only a null paged result reports "No users found"; an empty collection carries
                // on and returns a successful empty list.
                if (getUserResponse == null)
                {
                    return Result.Fail<ICollection<HRUser>>("No users found.");
                }

                var hrUsers = _mapper.Map<ICollection<HRUser>>(getUserResponse);

                // Roles are fetched with a separate paged call per user, so N users cost at least
                // N role requests. Users come from accountId, while roles are also scoped to
                // businessId.
                foreach (var hrUser in hrUsers)
                {
                    var getRolesResponse = await PagingUtils.GetPaginatedAsync(
                        page => _orgClient.V1AccountsUsersRolesGetAsync(page, _options.Value?.DownloadPageSize, businessId, accountId, hrUser.Id));

                    if (getRolesResponse != null && getRolesResponse.Any())
                    {
                        foreach (var getRoleResponse in getRolesResponse)
                        {
                            var mappedRole = _mapper.Map<HRUserRole>(getRoleResponse);
                            // Each mapped HRUser must already have a non-null Roles collection,
                            // since roles are added to it directly.
                            hrUser.Roles.Add(mappedRole);
                        }
                    }
                }

                // Filter out users whose Role list is empty
                hrUsers = hrUsers
                    .Where(u => u.Roles.Any())
                    .ToList();

                // Worked example: 5 account users, of whom 2 hold roles in this business, give
                // Data holding those 2 users.
                var result = new Result<ICollection<HRUser>>
                {
                    Succeeded = true,
                    Data = hrUsers
                };

                return result;
            }
            catch (Exception ex)
            {
                return Result.Fail<ICollection<HRUser>>(ex);
            }
        }

        public async Task<IResult<string>> CreateHRUserAsync(Guid businessId, Guid productInstanceId, Guid createdByUserId, string emailAddress, string token)
        {
            _orgClient.SetToken(token);

            try
            {
                IResult<string> acceptInviteResponse;

                // The invite is auto-accepted with locale en-GB and grants three role ids from
                // SxpRoleIdentifiers, all on the same productInstanceId.
                V1CreateUserBusinessInviteRequestModel body = new V1CreateUserBusinessInviteRequestModel
                {
                    IssuedBy = createdByUserId.ToString(),
                    Email = emailAddress,
                    Locale = "en-GB",
                    AutoAccept = true,
                    Roles = new List<Roles4> {
                        new Roles4() {ProductInstanceId = productInstanceId, RoleId = SxpRoleIdentifiers.SxpRoleValues[SxpRoles.CoreProduct].Value },
                        new Roles4() {ProductInstanceId = productInstanceId, RoleId = SxpRoleIdentifiers.SxpRoleValues[SxpRoles.EmployeesProduct].Value },
                        new Roles4() {ProductInstanceId = productInstanceId, RoleId = SxpRoleIdentifiers.SxpRoleValues[SxpRoles.EmployeesModule].Value } }
                };

                // The key is created once, outside the lambda, so any retry made by
                // ExecuteWithRetryAsync sends the same body and key.
                string xIdempotencyKey = Guid.NewGuid().ToString();

                var response = await ExecuteWithRetryAsync(() => _orgClient.V1BusinessesInvitationsUserPostAsync(body, xIdempotencyKey, businessId));

                // Only a 201 counts as success. Data is the invite token as a string and is null
                // when the result or token is missing.
                if (response != null && response?.StatusCode == 201)
                {
                    acceptInviteResponse = new Result<string>
                    {
                        Succeeded = true,
                        Data = response.Result?.Token?.ToString()
                    };
                }
                else
                {
                    acceptInviteResponse = Result.Fail<string>("Failed to create HR user invite.");
                }

                return acceptInviteResponse;
            }
            catch (Exception ex)
            {
                // Unlike the company methods, only the exception message is kept in the failed
                // result.
                return Result.Fail<string>(ex.Message);
            }
        }

        public async Task<IResult> DeleteHRUserAsync(Guid businessId, Guid accountId, HRUser hrUser, string token)
        {
            _orgClient.SetToken(token);

            try
            {
                var rolesToRemove = new List<RolesRemoved>();

                // Only roles whose id is in SxpRoleIdentifiers.SxpRoleIds are removed, and other
                // roles stay on the user. Worked example: a user with three listed roles and one
                // other role sends three removals.
                foreach (var role in hrUser.Roles)
                {
                    if (SxpRoleIdentifiers.SxpRoleIds.Contains(role.RoleId.Value))
                    {
                        var mappedRole = _mapper.Map<RolesRemoved>(role);
                        rolesToRemove.Add(mappedRole);
                    }
                }

                // The user is unlinked by patching their roles away, not by deleting the account
                // user; RolesAdded is null, so nothing is granted.
                var body = new V1UpdateAccountUserRequestModel()
                {
                    RolesAdded = null,
                    RolesRemoved = rolesToRemove
                };

                var xIdempotencyKey = Guid.NewGuid().ToString();

                var response = await ExecuteWithRetryAsync(() => _orgClient.V1AccountsUsersPatchAsync(body, xIdempotencyKey, accountId, hrUser.Id));

                // Only a 204 counts as success; any other status or a null response returns the
                // failure message below.
                if (response != null && response.StatusCode == 204)
                {
                    return new Result { Succeeded = true };
                }

                return Result.Fail<string>($"Failed to delete HR user. Unable to unlink user from the account.");
            }
            catch (Exception ex)
            {
                return Result.Fail<string>(ex.Message);
            }
        }
    }
}
