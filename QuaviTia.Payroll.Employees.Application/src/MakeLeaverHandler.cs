/*
 * Marks a person as a leaver through the command. On success it reloads that person, stamps the
 * request's LeaverId on the loaded record, and returns it together with a new status record in the
 * Waiting state of the Leaver type. A command failure copies the command's messages into the
 * response. Exceptions are caught and reported with Succeeded false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;

namespace QuaviTia.Payroll.Employees.Application
{
    public class MakeLeaverHandler : IRequestHandler<MakeLeaverRequest, MakeLeaverResponse>
    {
        private readonly MakeLeaverCommand _makeLeaverCommand;
        private readonly GetPersonListQuery _getPersonListQuery;

        public MakeLeaverHandler(MakeLeaverCommand makeLeaverCommand, GetPersonListQuery getPersonListQuery)
        {
            _getPersonListQuery = getPersonListQuery;
            _makeLeaverCommand = makeLeaverCommand;
        }

        public async Task<MakeLeaverResponse> Handle(MakeLeaverRequest request, CancellationToken cancellationToken)
        {
            var response = new MakeLeaverResponse();
            try
            {
                var leaverResult = _makeLeaverCommand.Execute(request.Person);

                if (leaverResult.Succeeded)
                {
                    // The person is reloaded by Id after the command has run. If nothing comes
                    // back, Leaver stays unset but the response still succeeds and gets a status.
                    var employees = _getPersonListQuery.WithUuids(new List<Guid> { request.Person.Id }).Execute();
                    var leaver = employees?.FirstOrDefault();
                    if (leaver != null)
                    {
                        // The loaded record's LeaverId is overwritten with the value from the
                        // request.
                        leaver.LeaverId = request.Person.LeaverId;
                        response.Leaver = leaver;
                    }
                    // Each call creates a fresh status Id, linked back to the leaver through
                    // StarterLeaverId.
                    response.Status = new StarterLeaverStatus
                    {
                        Id = Guid.NewGuid(),
                        StarterLeaverId =  request.Person.LeaverId,
                        Status = States.Waiting,
                        StatusType = StatusTypes.Leaver
                    };

                    response.Succeeded = true;
                }
                else
                {
                    response.Succeeded = false;
                    response.Messages.AddRange(leaverResult.Messages);
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }
            return response;
        }
    }
}
