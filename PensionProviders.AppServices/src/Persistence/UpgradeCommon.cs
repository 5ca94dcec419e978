using Autoenrolment.DomainServices;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using SDK.DomainServices;
using System.Linq;

namespace PensionProviders.AppServices.Persistence
{
    static class UpgradeCommon
    {
        /// <summary>
        /// Exports will always be 'new', but we can correct this in the v1.2 to v2.0 upgrade, 
        /// after data has been re-populated into v2.0 where the RPI data is more accessible.
        /// </summary>
        static internal void CorrectEventType(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            var company = dataProxy.GetCompany();
            var exportEmployees = repository.Read<ExportEmployee>().ToList();
            var autoEnrolments = company.Navigation.EmployeeAutoEnrolments(exportEmployees.Select(e => e.Reference).ToList());
            foreach (var emp in exportEmployees)
            {
                // The pay period start plus the payment period gives the inclusive end date that
                // the cancellation date must fall within.
                var periodEnd = ValidationHelper.CalculatePeriodEnd(emp.PayPeriodStart, emp.PaymentPeriod);
                var enrolment = autoEnrolments.FirstOrDefault(e => e.EmployeeReference == emp.Reference && e.EnrolmentType == SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType.OptOut && e.DateLogged >= emp.PayPeriodStart && e.DateLogged <= periodEnd);
                if (enrolment != null)
                {
                    emp.EventType = "PensionCancellations";
                    // The stored summary must carry the same event type. Otherwise the row and its
                    // instance would disagree.
                    var summary = emp.Instance as ExportSummary;
                    if (summary != null)
                    {
                        summary.EventType = "PensionCancellations";
                        emp.Instance = summary;
                    }

                    repository.AddOrUpdate(emp);
                }
            }
        }
    }
}
