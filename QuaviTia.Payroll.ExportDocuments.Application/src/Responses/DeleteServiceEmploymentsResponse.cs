/*
 * Outcome of deleting service employments, with deleted and failed employments listed as strings.
 * Both start as empty lists, so items can be added without null checks.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using System.Collections.Generic;

    public class DeleteServiceEmploymentsResponse : BaseResponse
    {
        public DeleteServiceEmploymentsResponse()
        {
            DeletedEmployments = new List<string>();
            FailedToDeleteEmployments = new List<string>();
        }

        public ICollection<string> DeletedEmployments { get; set; }

        public ICollection<string> FailedToDeleteEmployments { get; set; }
    }
}
