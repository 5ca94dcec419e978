/*
 * Grants HR and Payslips manager rights to a list of email addresses for one company through the
 * export-documents web operations. After checking the request, it fetches the company's service
 * groups and picks the manager group from each of the HR and Payslips collections, failing early
 * if either is missing. It then fetches the existing HR users and handles each address in turn. A
 * new address is created as a user and linked to both groups; an existing user is linked only to
 * the groups it lacks. Every call is awaited in sequence, and the collected failed addresses
 * decide whether the response succeeds.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
	public class CreateHRUsersHandler : IRequestHandler<CreateHRUsersRequest, CreateHRUsersResponse>
	{
		private readonly IExportDocumentsOperations _operations;
		private readonly ILogger _logger;

		public CreateHRUsersHandler(IExportDocumentsOperations operations, ILogger logger)
		{
			_operations = operations ?? throw new ArgumentNullException(nameof(operations));
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
		}

		public async Task<CreateHRUsersResponse> Handle(CreateHRUsersRequest request, CancellationToken cancellationToken)
		{
			// Each check returns a failed response before any web call, and the first failing
			// check wins: a request missing both CompanyId and token reports only CompanyId.
			if (request == null)
			{
				_logger.LogWarning($"{nameof(CreateHRUsersHandler)}: Request must not be null.");

				return BaseResponse.Fail<CreateHRUsersResponse>("Request must not be null.");
			}

			if (string.IsNullOrWhiteSpace(request.CompanyId))
			{
				_logger.LogWarning($"{nameof(CreateHRUsersHandler)}: CompanyId must not be null or empty.");

				return BaseResponse.Fail<CreateHRUsersResponse>("CompanyId must not be null or empty.");
			}

			if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
			{
				_logger.LogWarning($"{nameof(CreateHRUsersHandler)}: AuthenticationToken must not be null or empty.");

				return BaseResponse.Fail<CreateHRUsersResponse>("AuthenticationToken must not be null or empty.");
			}

			if (request.EmailAddresses == null || !request.EmailAddresses.Any())
			{
				_logger.LogWarning($"{nameof(CreateHRUsersHandler)}: EmailAddresses must not be null or empty.");

				return BaseResponse.Fail<CreateHRUsersResponse>("EmailAddresses must not be null or empty.");
			}

			// Any exception from the operations or the loop lands in the catch below, including a
			// null Data from GetHRUsersAsync reaching FirstOrDefault.
			try
			{
				// GetServiceGroupsAsync
				var getServiceGroupsResult = await _operations.GetServiceGroupsAsync(request.CompanyId, request.AuthenticationToken);
				if (!getServiceGroupsResult.Succeeded)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { "GetServiceGroupsAsync failed to return Service Groups." } };
				}

				var serviceGroups = getServiceGroupsResult.Data;

				// A null Data gives a null HR collection here, so it reports the same missing HR
				// group message.
				var hrServiceGroupCollection = serviceGroups?.Hr;
				if (hrServiceGroupCollection == null)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find HR Group information." } };
				}

				// Application must equal "HR" exactly, while GroupName is matched ignoring case. A
				// group named "Manager" therefore qualifies, but one under application "hr" does
				// not.
				var hrManagersGroup = hrServiceGroupCollection.Permissions.FirstOrDefault(x => x.Application == "HR" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
				if (hrManagersGroup == null)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find the HR Managers permission group." } };
				}

				var payslipsServiceGroupCollection = serviceGroups?.Payslips;
				if (payslipsServiceGroupCollection == null)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find Payslips information." } };
				}

				var payslipsManagersGroup = payslipsServiceGroupCollection.Permissions.FirstOrDefault(x => x.Application == "PAYSLIPS" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
				if (payslipsManagersGroup == null)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find the Payslips Managers permission group." } };
				}

				// GetHRUsersAsync
				var getHrUsersResult = await _operations.GetHRUsersAsync(request.CompanyId, request.AuthenticationToken);
				if (!getHrUsersResult.Succeeded)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { "GetHRUsersAsync failed to return HR Users." } };
				}

				var users = getHrUsersResult.Data;

				// An address goes into addedUsers once per successful grant and into failedUsers
				// once per refused call. Messages hold the reasons, plus notes that touch neither
				// list.
				var addedUsers = new List<string>();
				var failedUsers = new List<string>();
				var messages = new List<string>();

				// Users are not re-fetched inside the loop, so an address repeated in the request
				// is checked against the original list and takes the creation path again.
				foreach (var emailAddress in request.EmailAddresses)
				{
					var existingUser = users.FirstOrDefault(x => x.EmailAddress.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase));
					if (existingUser == null)
					{
						var createHrUserResult = await _operations.CreateHRUserAsync(request.CompanyId, request.AuthenticationToken, emailAddress);
						// A null or unsucceeded result counts as a failure; a result whose personId
						// is empty adds a message but puts the address in neither list.
						if (createHrUserResult == null || !createHrUserResult.Succeeded)
						{
							messages.Add($"CreateHRUserAsync failed to create HR User for {emailAddress}.");
							failedUsers.Add(emailAddress);
						}
						else
						{
							var personId = createHrUserResult.Data;

							if (!string.IsNullOrEmpty(personId))
							{
								// The address counts as added only when both grants succeed, and
								// as failed when either is refused.
								var hrAssociationResult = await _operations.CreateHRAssociationAsync(request.CompanyId, request.AuthenticationToken, hrManagersGroup.Id.ToString(), personId, true);
								// The Payslips grant is requested even when the HR grant has
								// already been refused.
								var payslipsAssociationResult = await _operations.CreateHRAssociationAsync(request.CompanyId, request.AuthenticationToken, payslipsManagersGroup.Id.ToString(), personId, true);
							
								if (hrAssociationResult?.Succeeded == true && payslipsAssociationResult?.Succeeded == true)
								{
									addedUsers.Add(emailAddress);
								}
								else
								{
									messages.Add($"CreateHRAssociationAsync failed to grant manager rights to {emailAddress}.");
									failedUsers.Add(emailAddress);
								}
							}
							else
							{
								messages.Add("CreateHRUserAsync returned null personId");								
							}
						}
					}
					else
					{
    					// An existing user gets only the memberships it lacks, each checked on its
    					// own. One missing both and granted both appears twice in addedUsers; one
    					// granted one and refused the other appears in both lists. A user already
    					// in both groups goes into no list.
    					if (!existingUser.IsHRUser)
    					{
	    					if (!string.IsNullOrEmpty(existingUser.UUID))
	    					{
								if ((await _operations.CreateHRAssociationAsync(request.CompanyId, request.AuthenticationToken, hrManagersGroup.Id.ToString(), existingUser.UUID, true))?.Succeeded == true)
								{
									addedUsers.Add(emailAddress);
								}
								else
								{
									messages.Add($"CreateHRAssociationAsync failed to grant manager rights to {emailAddress}.");
									failedUsers.Add(emailAddress);
								}
	    					}
	    					else
	    					{
								// A missing UUID only adds a message, so the address is neither
								// added nor failed and does not by itself fail the response.
								messages.Add("ExistingUser.UUID is null");
	    					}
    					}

						if (!existingUser.IsPayslipsUser)
						{
							if (!string.IsNullOrEmpty(existingUser.UUID))
							{
								if ((await _operations.CreateHRAssociationAsync(request.CompanyId, request.AuthenticationToken, payslipsManagersGroup.Id.ToString(), existingUser.UUID, true))?.Succeeded == true)
								{
									addedUsers.Add(emailAddress);
								}
								else
								{
									messages.Add($"CreateHRAssociationAsync failed to grant manager rights to {emailAddress}.");
									failedUsers.Add(emailAddress);
								}
							}
							else
							{
								messages.Add("ExistingUser.UUID is null");
							}
						}
					}
				}

				// Only refused creations or grants fail the response. Notes such as a missing
				// personId or UUID are dropped on success, which returns an empty Messages list.
				if (failedUsers.Count > 0)
				{
					return new CreateHRUsersResponse { Succeeded = false, Messages = messages, AddedUsers = addedUsers, FailedUsers = failedUsers };
				}
				else
				{
					return new CreateHRUsersResponse { Succeeded = true, Messages = new List<string>(), AddedUsers = addedUsers, FailedUsers = failedUsers };
				}
			}
			catch (Exception ex)
			{
				// This response sets neither AddedUsers nor FailedUsers, so grants made before the
				// exception are not reported back.
				_logger.LogError(ex, $"Error occurred while getting HR Users");

				return new CreateHRUsersResponse { Succeeded = false, Messages = new List<string> { ex.Message } };
			}
		}
	}
}
