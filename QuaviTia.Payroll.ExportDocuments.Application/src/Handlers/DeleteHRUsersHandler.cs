/*
 * Deletes HR users for a company through a web-service wrapper. It checks the request, then loads
 * the company's service groups to find the HR and Payslips manager permission groups, then loads
 * the current HR users. For each requested email address it removes the user from whichever
 * manager groups its IsHRUser and IsPayslipsUser flags name, then deletes the user by UUID.
 * Outcomes for each address collect in one message list and in the added and failed lists, while
 * any exception ends the whole request with a single failure message.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
	/// <summary>
	/// Removes both manager associations and then the HR user itself for each requested email,
	/// collecting every problem instead of stopping at the first one.
	/// </summary>
	public class DeleteHRUsersHandler : IRequestHandler<DeleteHRUsersRequest, DeleteHRUsersResponse>
	{
		private readonly IExportDocumentsOperations _operations;
		private readonly ILogger _logger;

		/// <summary>
		/// Both dependencies are required, so a null for either throws at construction rather than
		/// on the first request.
		/// </summary>
		public DeleteHRUsersHandler(IExportDocumentsOperations operations, ILogger logger)
		{
			_operations = operations ?? throw new ArgumentNullException(nameof(operations));
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
		}

		/// <summary>
		/// CompanyId is not validated here, unlike in the create handler; it goes to the web
		/// service as given.
		/// </summary>
		public async Task<DeleteHRUsersResponse> Handle(DeleteHRUsersRequest request, CancellationToken cancellationToken)
		{
			// The three checks below run before any web call. Each returns a failed response with
			// one message and no user lists.
			if (request == null)
			{
				_logger.LogWarning(@"DeleteHRUsersRequest is null or invalid.");

				return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Request is null or Reference is invalid." } };
			}

			if (request.EmailAddresses == null || !request.EmailAddresses.Any())
			{
				_logger.LogWarning(@"DeleteHRUsersRequest is invalid.");

				return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Request does not contain any Email Addresses." } };
			}

			if (string.IsNullOrEmpty(request.AuthenticationToken))
			{
				_logger.LogWarning(@"DeleteHRUsersRequest is invalid.");

				return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Request does not contain a valid Authentication Token." } };
			}

			// Each step needs the one before it: the manager group Ids are needed to remove
			// associations, and the user list maps addresses to UUIDs. Any lookup failure
			// therefore ends the request before anything is deleted.
			try
			{
				// GetServiceGroupsAsync
				var getServiceGroupsResult = await _operations.GetServiceGroupsAsync(request.CompanyId, request.AuthenticationToken);
				if (!getServiceGroupsResult.Succeeded)
				{
					return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "GetServiceGroupsAsync failed to return Service Groups." } };
				}

				var serviceGroups = getServiceGroupsResult.Data;

				var hrServiceGroupCollection = serviceGroups?.Hr;
				if (hrServiceGroupCollection == null)
				{
					return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find HR Group information." } };
				}

				// Application must equal HR exactly, while the group name matches manager in any
				// case. A null Permissions list throws, and the catch block turns that into a
				// failed response.
				var hrManagersGroup = hrServiceGroupCollection.Permissions.FirstOrDefault(x => x.Application == "HR" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
				if (hrManagersGroup == null)
				{
					return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find the HR Managers permission group." } };
				}

				var payslipsServiceGroupCollection = serviceGroups?.Payslips;
				if (payslipsServiceGroupCollection == null)
				{
					return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find Payslips information." } };
				}

				var payslipsManagersGroup = payslipsServiceGroupCollection.Permissions.FirstOrDefault(x => x.Application == "PAYSLIPS" && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase));
				if (payslipsManagersGroup == null)
				{
					return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Unable to find the Payslips Managers permission group." } };
				}

				// GetHRUsersAsync
				var getHrUsersResult = await _operations.GetHRUsersAsync(request.CompanyId, request.AuthenticationToken);
				// Users are fetched once, before the loop, and the list is not refreshed after
				// deletions. An address repeated in the request is therefore matched again and
				// sent to DeleteHRUserAsync a second time.
				if (!getHrUsersResult.Succeeded)
				{
					return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "GetHRUsersAsync failed to return HR Users." } };
				}

				var users = getHrUsersResult.Data;

				// A null user list passes this guard and later throws in the loop, where the catch
				// block turns it into a failed response. A request that lists every user is also
				// refused, so at least one user remains.
				if (users is { Count: < 2 } || (users != null && users.All(u => request.EmailAddresses.Any(e => string.Equals(u.EmailAddress, e, StringComparison.InvariantCultureIgnoreCase)))))
				{
                    // For example, with three users a request naming all three is refused, while
                    // one naming two of them goes ahead and leaves one user.
                    return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { "Deletion is not allowed when fewer than two HR users exist. This ensures at least one HR user remains active to manage accounts." } };			
				}

				// Stays true only if every association removal and every deletion succeeds for
				// every address. One failure makes the response report failure even when other
				// users were deleted.
				var succeeded = true;
				var messages = new List<string>();

				// addedUsers lists the addresses whose user was deleted. failedUsers lists those
				// not deleted, and a failed association removal alone does not add to it.
				var addedUsers = new List<string>();
				var failedUsers = new List<string>();

				// Any failed step sets succeeded to false, but the loop goes on with the remaining
				// addresses.
				foreach (var emailAddress in request.EmailAddresses)
				{
					// Matching ignores case, so a request address in a different case from the
					// stored one still finds the user. The first match is used.
					var existingUser = users.FirstOrDefault(x => x.EmailAddress.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase));
					if (existingUser != null)
					{
						// Each flag decides separately whether its association is removed. A user
						// with both flags gets two DeleteHRAssociationAsync calls with the same
						// UUID and different group Ids.
						if (existingUser.IsHRUser)
						{
							if (!string.IsNullOrEmpty(existingUser.UUID))
							{
								var result = await _operations.DeleteHRAssociationAsync(request.CompanyId, request.AuthenticationToken, hrManagersGroup.Id, existingUser.UUID);
								if (!result.Succeeded)
								{
									messages.Add($"Failed to delete HR Association in Managers Group {hrManagersGroup.Id} for {emailAddress}.");
									succeeded = false;
								}
							}
							else
							{
								messages.Add($"ExistingUser.UUID is null. Unable to Delete HR Association in Managers Group {hrManagersGroup.Id}.");
								succeeded = false;
							}
						}

						if (existingUser.IsPayslipsUser)
						{
							if (!string.IsNullOrEmpty(existingUser.UUID))
							{
								var result = await _operations.DeleteHRAssociationAsync(request.CompanyId, request.AuthenticationToken, payslipsManagersGroup.Id, existingUser.UUID);
								if (!result.Succeeded)
								{
									messages.Add($"Failed to delete HR Association in Managers Group {payslipsManagersGroup.Id} for {emailAddress}.");
									succeeded = false;
								}
							}
							else
							{
								messages.Add($"ExistingUser.UUID is null. Unable to Delete HR Association in Managers Group {payslipsManagersGroup.Id}");
								succeeded = false;
							}
						}

						// The user is deleted even when removing an association failed, and a
						// successful deletion is recorded in addedUsers.
						if (!string.IsNullOrEmpty(existingUser.UUID))
						{
							var result = await _operations.DeleteHRUserAsync(request.CompanyId, request.AuthenticationToken, existingUser.UUID);
							if (result.Succeeded)
							{
								messages.Add($"DeleteHRUserAsync successfully deleted {emailAddress} - {existingUser.UUID}.");
								addedUsers.Add(emailAddress);
							}
							else
							{
								messages.Add($"DeleteHRUserAsync failed to delete HR User for {emailAddress} - {existingUser.UUID}.");
								succeeded = false;
								failedUsers.Add(emailAddress);
							}
						}
						else
						{
							messages.Add("ExistingUser.UUID is null. Unable to Delete HR User.");
							succeeded = false;
							failedUsers.Add(emailAddress);
						}
					}
					else
					{
						// An address with no matching user counts as a failure rather than being
						// skipped.
						messages.Add($"DeleteHRUserAsync Unable to delete user.  No existing user matches {emailAddress}");
						succeeded = false;
						failedUsers.Add(emailAddress);
					}
				}
				
				return new DeleteHRUsersResponse { Succeeded = succeeded, Messages = messages, AddedUsers = addedUsers, FailedUsers = failedUsers };
			}
			catch (Exception ex)
			{
				// Only the exception message is returned, so messages and user lists gathered
				// before the exception are lost. Deletions already reported as successful are not
				// undone.
				_logger.LogError(ex, @"Error occurred while deleting HR Users");

				return new DeleteHRUsersResponse { Succeeded = false, Messages = new List<string> { ex.Message } };
			}
		}
	}
}
