/*
 * Reports a payslip upload as two lists of per-employee results, succeeded and failed, each naming
 * the employee and their payslip ids.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class UploadPayslipsResultsDTO
    {
        /// <summary>
        /// Starts as an empty list, so an upload with no results yields empty collections rather
        /// than null.
        /// </summary>
        public IEnumerable<UploadPayslipsEmployeeResultsDTO> SuccessfullyUploaded { get; set; } = new List<UploadPayslipsEmployeeResultsDTO>();
        public IEnumerable<UploadPayslipsEmployeeResultsDTO> FailedToUpload { get; set; } = new List<UploadPayslipsEmployeeResultsDTO>();
    }

    public class UploadPayslipsEmployeeResultsDTO
    {
        public Guid EmployeeId { get; set; }
        public int EmployeeReference { get; set; }
        public IEnumerable<Guid> PayslipUUIDs { get; set; } = new List<Guid>();
    }
}
