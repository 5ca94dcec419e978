using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PensionProviders.DomainServices.Projections;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// The payroll's data for a provider's preview or export, which the service reads from the
    /// drive folder that the request names: the provider's schemes, and the employees in them with
    /// the pay periods of the current tax year (their update histories).
    /// </summary>
    internal class PayrollUpload
    {
        [JsonProperty("provider")]
        public string Provider { get; set; }

        [JsonProperty("processDate")]
        public DateTime? ProcessDate { get; set; }

        [JsonProperty("pensionSchemes")]
        public ICollection<PensionScheme> PensionSchemes { get; set; }

        [JsonProperty("employees")]
        public ICollection<Employee> Employees { get; set; }

        /// <summary>
        /// Reads the company's data to upload through its navigation: the provider's schemes are
        /// matched by name ignoring case, an employee is sent when a pension of one of them is in
        /// use since the start of the tax year.
        /// </summary>
        internal static PayrollUpload Create(Company company, string provider)
        {
            var navigation = company.Navigation;
            var since = company.StartOfTaxYearForProcessDate();

            var schemes = navigation.SchemesToUpload().Where(s => string.Compare(s.Provider, provider, true) == 0).ToList();
            var members = navigation.EmployeePensionsToUpload(schemes.Select(s => s.PensionReference).ToList(), since)
                                    .Select(p => p.TypedUID.EmployeeReference)
                                    .ToList();
            var histories = navigation.UpdateHistoriesToUpload(since);

            var employees = navigation.ActiveEmployeesToUpload().Where(e => members.Contains(e.Reference)).OrderBy(e => e.Reference).ToList();
            foreach (var employee in employees)
            {
                employee.UpdateHistories = histories.Where(h => h.TypedUID.EmployeeReference == employee.Reference).OrderBy(h => h.PeriodStart).ToArray();
            }

            return new PayrollUpload
            {
                Provider = provider,
                ProcessDate = company.CurrentProcessDate,
                PensionSchemes = schemes,
                Employees = employees
            };
        }
    }
}
