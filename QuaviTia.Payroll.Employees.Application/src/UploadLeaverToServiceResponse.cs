/*
 * Response carrying a list of UploadInfo entries, set up empty so callers can enumerate it.
 */
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadLeaverToServiceResponse : BaseResponse
    {
        public UploadLeaverToServiceResponse()
        {
            Data = new List<UploadInfo>();
        }

        public List<UploadInfo> Data { get; set; }
    }
}
