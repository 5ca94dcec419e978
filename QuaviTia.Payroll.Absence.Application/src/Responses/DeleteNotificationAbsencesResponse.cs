/*
 * Result giving how many notification absences the delete removed.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class DeleteNotificationAbsencesResponse : BaseResponse
    {
        public int AbsencesDeletedCount { get; set; }
    }
}
