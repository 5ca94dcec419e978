/*
 * Filters update histories for upload, always excluding annually paid records. Chained calls can
 * add a start-date floor, an exact process date or a single employee.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.DomainServices.Specifications
{
    public class UpdateHistoriesToUpload : SDK.DomainServices.CompositeSpecification<SDK.DomainServices.UpdateHistoryEntity>
    {
        public UpdateHistoriesToUpload()
            : base()
        {
            AndExpression(arg => arg.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
        }

        /// <summary>
        /// Find histories on or after the provided date.
        /// </summary>
        public UpdateHistoriesToUpload Since(DateTime date)
        {
            // Inclusive: a period starting exactly at date is kept.
            AndExpression(m => m.PeriodStart >= date, "Since", date);

            return this;
        }

        /// <summary>
        /// Find histories on the provided process date .
        /// </summary>
        public UpdateHistoriesToUpload On(DateTime date)
        {
            // DateTime equality compares the full value, so a date with a time part matches only
            // histories processed at that same instant.
            AndExpression(m => m.ProcessDate == date, "On", date);

            return this;
        }

        public UpdateHistoriesToUpload For(int reference)
        {
            AndExpression(m => ((UpdateHistoryIdentifier)m.UID).EmployeeReference == reference, "For", reference);

            return this;
        }
    }
}
