/*
 * Finds people whose NI category does not fit their age at the request's process date. The current
 * user must have at least one pay frequency, whether through access flags or an annual licence,
 * for any people to be returned. The query is not narrowed to those frequencies, so the check
 * covers the query's full result. Exceptions are caught and only their top-level Message is
 * recorded.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeesWithInvalidNiCategoriesHandler : IRequestHandler<GetEmployeesWithInvalidNiCategoriesRequest, GetEmployeesWithInvalidNiCategoriesResponse>
    {
        private readonly IAccountInfo _accountInfo;
        private readonly GetPersonListQuery _query;
        private readonly ILicencingService _licencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetEmployeesWithInvalidNiCategoriesHandler(ISessionSettings sessionSettings,
            GetPersonListQuery query,
            ILicencingService licensingService)
        {
            _sessionSettings = sessionSettings;
            // Account info is read once here, so later changes to the session's AccountInfo are
            // not seen by this handler.
            _accountInfo = sessionSettings.AccountInfo;
            _query = query;
            _licencingService = licensingService;
        }

        public async Task<GetEmployeesWithInvalidNiCategoriesResponse> Handle(GetEmployeesWithInvalidNiCategoriesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetEmployeesWithInvalidNiCategoriesResponse();
            try
            {
                var payFrequencies = PayrollPersonHelper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _licencingService, _accountInfo);
                // With no frequencies, People keeps its default value and the call still reports
                // success.
                if (payFrequencies.Any())
                {
                    // Unlike GetPeopleHandler, no WithPayFrequencies filter is applied before
                    // Execute.
                    var people = _query.Execute();
                    // People without a date of birth are skipped entirely; the others are kept
                    // only when IsValidForAge returns false for their category, gender,
                    // apprenticeship and the process date.
                    response.People = people.Where(e => e.DateOfBirth != null && !NiCategoryHelper.IsValidForAge(e.NiCategory, e.DateOfBirth.Value, e.Gender.Value, e.Apprenticeship, request.ProcessDate)).ToList();
                }
                
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Only ex.Message is recorded, unlike handlers that use the Messages() extension.
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
