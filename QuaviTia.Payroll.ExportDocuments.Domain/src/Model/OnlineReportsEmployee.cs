/*
 * Describes an employee for online reports: identity, birth date, pay frequency, organisation
 * fields, director flag, end date and online-documents registration.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class OnlineReportsEmployee : IEntity
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string Title { get; set; }
        public string Initials { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string EmailAddress { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
        /// <summary>
        /// Separate from EmailAddress, so the address used for online documents can differ from the
        /// main one.
        /// </summary>
        public string OnlineDocumentsEmailAddress { get; set; }
        public EmployeePaymentPeriod PayFrequency { get; set; }
        public string WorksNumber { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        /// <summary>
        /// Nullable, so an unknown director status stays null instead of reading as false.
        /// </summary>
        public bool? IsDirector { get; set; }
        public DateTime? WorkEndDate { get; set; }
    }
}
