/*
 * Returns payroll users from the user list query, narrowed to one username when the request gives
 * one, and turns any exception into a failed response with its messages. Handle is async but
 * awaits nothing, so the query runs synchronously.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.Users.Queries;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Application.PayrollUser
{
    public class GetPayrollUserHandler : IRequestHandler<GetPayrollUserRequest, GetPayrollUserResponse>
    {
        private readonly GetUserListQuery _query;

        public GetPayrollUserHandler(GetUserListQuery query)
        {
            _query = query;
        }

        public async Task<GetPayrollUserResponse> Handle(GetPayrollUserRequest request, CancellationToken cancellationToken)
        {
            var response = new GetPayrollUserResponse();

            try
            {
                // A null or empty Username falls back to the unfiltered query.
                if (!string.IsNullOrEmpty(request.Username))
                {
                    response.Users = _query.WithUsername(request.Username)
                        .Execute();
                }
                else
                {
                    response.Users = _query.Execute();
                }

                response.Succeeded = true;
            }
            catch (Exception e)
            {
                // If Execute throws, Users keeps the empty list set by the response constructor.
                response.Succeeded = false;
                // Messages() comes from QuaviTia.Payroll.Common and supplies the message text added
                // here.
                response.Messages.AddRange(e.Messages());
            }

            return response;
        }
    }
}
