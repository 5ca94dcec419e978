/*
 * Counts the cached employees that have a starter id and a pay frequency the current session user
 * may see. The allowed frequencies come from the user's access flags, plus Annually when the
 * licencing service grants annual access to the session's account, plus Unknown in every case.
 * Each frequency is turned into its enum Description text before it is passed to the query.
 * Failures are caught and their message is added to the response.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using MediatR;
    using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Services.Licencing.Interfaces;

    public class CountStartersHandler : IRequestHandler<CountStartersRequest, CountStartersResponse>
    {
        private readonly GetEmployeesListQuery _getEmployeesListQuery;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILicencingService _licencingService;

        public CountStartersHandler(GetEmployeesListQuery getEmployeesListQuery, ISessionSettings sessionSettings, ILicencingService licencingService)
        {
            _getEmployeesListQuery = getEmployeesListQuery;
            _sessionSettings = sessionSettings;
            _licencingService = licencingService;
        }

        public async Task<CountStartersResponse> Handle(CountStartersRequest request, CancellationToken cancellationToken)
        {
            var response = new CountStartersResponse();

            try
            {
                response.Starters = _getEmployeesListQuery.WithPayFrequencies(GetPayFrequenciesForUser()).WithStarterId().Count();

                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Succeeded is not set here, and Starters keeps its default value.
                response.Messages.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Example: a user with AccessMonthly and AccessFort and no annual licence gives the
        /// descriptions of Monthly, Fortnightly and Unknown, in that order. A null CurrentUser
        /// throws here and is caught in Handle.
        /// </summary>
        private List<string> GetPayFrequenciesForUser()
        {
            var payFrequencies = new List<string>();

            var user = _sessionSettings.CurrentUser;

            if (user.AccessMonthly)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Monthly));
            }

            if (user.AccessWeekly)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Weekly));
            }

            if (user.AccessFour)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.FourWeekly));
            }

            if (user.AccessFort)
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Fortnightly));
            }

            if (CheckUserHasAnnualAccess(_sessionSettings.AccountInfo))
            {
                payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Annually));
            }

            // Added unconditionally, so the list is never empty, even for a user with none of the
            // access flags.
            payFrequencies.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));

            return payFrequencies;
        }

        /// <summary>
        /// Reads the DescriptionAttribute on the enum member by reflection and falls back to the
        /// member name when there is none.
        /// </summary>
        private string GetDescriptionFromEnumValue(Enum value)
        {
            DescriptionAttribute attribute = value.GetType()
                .GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .SingleOrDefault() as DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }

        private bool CheckUserHasAnnualAccess(IAccountInfo accountInfo)
        {
            // Short-circuits: without a licencing service or account info, the service is never
            // called and annual access is denied.
            return _licencingService != null && accountInfo != null && _licencingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }
    }
}
