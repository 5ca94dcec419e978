/*
 * Result of deleting notifications, carrying the total count of rows removed.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteNotificationAbsencesResponse : BaseResponse
    {
        public int AbsencesDeletedCount { get; set; }
    }
}
