/*
 * Holds the inputs for one export line: the export type, the period bounds, the scheme, the
 * employee assessment and enrolment, the pension and update histories, and the date the employee
 * joined the scheme.
 */
using System;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Projections;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DomainServices
{
    public class ExportRow
    {
        /// <summary>
        /// Each argument is stored as given, with no null checks. Private setters mean the values
        /// can only be set here.
        /// </summary>
        public ExportRow(ExportType exportType, DateTime periodStart, DateTime periodEnd, PensionScheme scheme, EmployeeAssessment employee, EmployeeAE eeEnrolment, PensionHistory history, UpdateHistory pvh, DateTime? dateJoinedScheme)
        {
            ExportType = exportType;
            PeriodStart = periodStart;
            PeriodEnd = periodEnd;
            Scheme = scheme;
            Employee = employee;
            EeEnrolment = eeEnrolment;
            History = history;
            Pvh = pvh;
            DateJoinedScheme = dateJoinedScheme;
        }

        public ExportType ExportType { get; private set; }
        public DateTime PeriodStart { get; private set; }
        public DateTime PeriodEnd { get; private set; }
        public PensionScheme Scheme { get; private set; }
        public EmployeeAssessment Employee { get; private set; }
        public EmployeeAE EeEnrolment { get; private set; }
        public PensionHistory History { get; private set; }
        public UpdateHistory Pvh { get; private set; }
        public DateTime? DateJoinedScheme { get; private set; }
    }
}
