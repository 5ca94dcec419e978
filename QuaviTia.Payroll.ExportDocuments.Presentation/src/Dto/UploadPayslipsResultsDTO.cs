using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    /// <summary>
    /// DTO of the results of uploading payslips.
    /// </summary>
    public class UploadPayslipsResultsDTO
    {
        /// <summary>
        /// Employees successfully uploaded.
        /// </summary>
        public IEnumerable<UploadPayslipsEmployeeResultsDTO> SuccessfullyUploaded { get; set; } = new List<UploadPayslipsEmployeeResultsDTO>();

        /// <summary>
        /// Failed to upload.
        /// </summary>
        public IEnumerable<UploadPayslipsEmployeeResultsDTO> FailedToUpload { get; set; } = new List<UploadPayslipsEmployeeResultsDTO>();
    }

    /// <summary>
    /// DTO of the details of an uploaded employee
    /// </summary>
    public class UploadPayslipsEmployeeResultsDTO
    {
        /// <summary>
        /// Employee ID
        /// </summary>
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// Employee Reference
        /// </summary>
        public int EmployeeReference { get; set; }

        /// <summary>
        /// Collection of PayslipUUIDs
        /// </summary>
        public IEnumerable<Guid> PayslipUUIDs { get; set; } = new List<Guid>();
    }
}
