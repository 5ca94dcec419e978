/*
 * Returns per-person failure details in Data alongside the base response's Succeeded and Messages.
 */
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadStartersToServiceResponse : BaseResponse
    {
        public UploadStartersToServiceResponse()
        {
            // Starts empty so the handler can add failures directly.
            Data = new List<UploadInfo>();
        }
        public List<UploadInfo> Data { get; set; }
    }
}
