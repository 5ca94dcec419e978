/*
 * Counts leavers visible to the current user, where a leaver is an employee the list query selects
 * by leaver id. Handle narrows that query to the pay frequencies the session user may access, then
 * counts the matches. GetPayFrequenciesForUser builds those frequencies from the user's access
 * flags and a licence check for annual pay. It turns each enum value into its Description text
 * through GetDescriptionFromEnumValue. Any exception is caught and reported as a message in the
 * response.
 */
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

namespace QuaviTia.Payroll.Employees.Application
{

    public class CountLeaversHandler : IRequestHandler<CountLeaversRequest, CountLeaversResponse>
    {
        private readonly GetEmployeesListQuery _getEmployeesListQuery;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILicencingService _licencingService;

        public CountLeaversHandler(
            GetEmployeesListQuery getEmployeesListQuery,
            ISessionSettings sessionSettings,
            ILicencingService licencingService)
        {
            _getEmployeesListQuery = getEmployeesListQuery;
            _sessionSettings = sessionSettings;
            _licencingService = licencingService;
        }

        public async Task<CountLeaversResponse> Handle(CountLeaversRequest request, CancellationToken cancellationToken)
        {
            var response = new CountLeaversResponse();
            try
            {
                // Filters are chained before Count, so only leavers whose pay frequency matches
                // one of the description strings built for this user are counted.
                var leaverCount = _getEmployeesListQuery.WithPayFrequencies(GetPayFrequenciesForUser()).WithLeaverId().Count();
                response.Leavers = leaverCount;
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                // Succeeded is never set on this path, and the null-conditional means a null
                // Messages list drops the error text without a second exception.
                response.Messages?.Add(e.Message);
            }

            return response;
        }

        private List<string> GetPayFrequenciesForUser()
        {

            var listOfPayFreqs = new List<string>();
            var user = _sessionSettings.CurrentUser;
            if (user.AccessMonthly)
            {
                listOfPayFreqs.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Monthly));
            }
            if (user.AccessWeekly)
            {
                listOfPayFreqs.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Weekly));
            }
            if (user.AccessFour)
            {
                listOfPayFreqs.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.FourWeekly));
            }
            if (user.AccessFort)
            {
                listOfPayFreqs.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Fortnightly));
            }
            if (CheckUserHasAnnualAccess(_sessionSettings.AccountInfo))
            {
                listOfPayFreqs.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Annually));
            }

            // Unknown is added whatever the flags say, so the list is never empty and leavers with
            // an unknown frequency are counted for every user.
            listOfPayFreqs.Add(GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));
            return listOfPayFreqs;
        }

        private string GetDescriptionFromEnumValue(Enum value)
        {
            // Reflects on the enum field with the value's name and reads its DescriptionAttribute;
            // with no attribute the plain enum name is returned instead, so a value without one
            // yields its name.
            DescriptionAttribute attribute = value.GetType()
                .GetField(value.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .SingleOrDefault() as DescriptionAttribute;
            return attribute == null ? value.ToString() : attribute.Description;
        }

        private bool CheckUserHasAnnualAccess(IAccountInfo accountInfo)
        {
            // Annual access needs both a licencing service and account info; a null for either
            // gives false instead of throwing, and the licence is checked by account and serial
            // number.
            return _licencingService != null
                && accountInfo != null
                && _licencingService.HasAnnualAccess(accountInfo.AccountNumber, accountInfo.SerialNumber);
        }
    }
}
