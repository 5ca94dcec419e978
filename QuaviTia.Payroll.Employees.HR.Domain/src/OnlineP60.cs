/*
 * Describes a published online P60 for one employment: string id and previous id, employee
 * reference and names, publish status and time, total employment pay for the year, start and end
 * years as shorts, and a notification-suppression flag.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class OnlineP60
    {
        public string Id { get; set; }
        public string PreviousId { get; set; }
        public Guid EmploymentId { get; set; }
        public int Reference { get; set; }
        public ExportDocumentPublishStatus Status { get; set; }
        public string EmployeeForenames { get; set; }
        public string EmployeeSurname { get; set; }
        public DateTime PublishedOn { get; set; }
        public double? TotalForYearEmploymentPay { get; set; }
        public short? YearStart { get; set; }
        public short? YearEnd { get; set; }
        public bool SuppressNotifications { get; set; }
    }
}
