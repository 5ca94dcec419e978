/*
 * Lists an employee for P60 selection, with name, works number, department, cost centre, pay
 * frequency and whether they are registered for online documents.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class P60SummaryDetails : IEntity
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string WorksNumber { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
    }
}
