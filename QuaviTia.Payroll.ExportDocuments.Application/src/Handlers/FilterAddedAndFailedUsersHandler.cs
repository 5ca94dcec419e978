/*
 * Takes an earlier result's added and failed address lists and removes from the failed list every
 * address also present in the added list. Checks on the request, the wrapped result, its Succeeded
 * flag and the mode run in order, and the first failure returns at once. Both the "add" and
 * "delete" modes apply the same filtering and return the added list unchanged.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers;

public class FilterAddedAndFailedUsersHandler : IRequestHandler<FilterAddedAndFailedUsersRequest, FilterAddedAndFailedUsersResponse>
{
	public async Task<FilterAddedAndFailedUsersResponse> Handle(FilterAddedAndFailedUsersRequest request, CancellationToken cancellationToken)
	{
		if (request == null)
		{
			return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("Request must not be null.");
		}

		if (request.AddedAndFailedUsersRequest == null)
		{
			return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest must not be null.");
		}

		if (request.AddedAndFailedUsersRequest.Response == null)
		{
			return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest.Response must not be null.");
		}

		// An unsuccessful earlier result is refused outright rather than filtered.
		if (!request.AddedAndFailedUsersRequest.Succeeded)
		{
			return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest.Succeeded is false.");
		}

		if(string.IsNullOrWhiteSpace(request.AddOrDelete))
		{
			return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("ContextValue must not be null or white space.");
		}

        // The response is built before the mode checks, so a mode that is neither add nor delete
        // returns it with both lists unset.
        var response = new FilterAddedAndFailedUsersResponse();

        // Lower-casing lets "Add" or "ADD" select this branch.
        if (request.AddOrDelete.ToLower().Equals("add"))
		{
			if (request.AddedAndFailedUsersRequest.Response.AddedUsers == null)
			{
				return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest.Response.AddedUsers must not be null.");
			}

			if (request.AddedAndFailedUsersRequest.Response.FailedUsers == null)
			{
				return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest.Response.FailedUsers must not be null.");
			}
	
			var oldAddedUsers = request.AddedAndFailedUsersRequest.Response.AddedUsers;

			var oldFailedUsers = request.AddedAndFailedUsersRequest.Response.FailedUsers;

			// For example, added [a, b] and failed [b, c] give failed [c], since b was added by
			// another grant. The order of the remaining failed addresses is kept.
			var newFailedUsers = oldFailedUsers.Where(x => !oldAddedUsers.Contains(x)).ToList();

			response.AddedUsers = oldAddedUsers;

			response.FailedUsers = newFailedUsers;
		}


		// A separate if, not else-if, but one lower-cased value cannot equal both words, so at
		// most one branch runs.
		if(request.AddOrDelete.ToLower().Equals("delete"))
		{
			if (request.AddedAndFailedUsersRequest.Response.AddedUsers == null)
			{
				return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest.Response.AddedUsers must not be null.");
			}

			if (request.AddedAndFailedUsersRequest.Response.FailedUsers == null)
			{
				return BaseResponse.Fail<FilterAddedAndFailedUsersResponse>("AddedAndFailedUsersRequest.Response.FailedUsers must not be null.");
			}

			var oldAddedUsers = request.AddedAndFailedUsersRequest.Response.AddedUsers;

			var oldFailedUsers = request.AddedAndFailedUsersRequest.Response.FailedUsers;

			var newFailedUsers = oldFailedUsers.Where(x => !oldAddedUsers.Contains(x)).ToList();

			response.AddedUsers = oldAddedUsers;

			response.FailedUsers = newFailedUsers;
		}

		return response;
	}
}
