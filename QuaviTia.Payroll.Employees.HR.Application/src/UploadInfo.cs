namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// UploadInfo holds both Employee data and a result
    /// </summary>
    public class UploadInfo
    {
        /// <summary>
        /// Employee details
        /// </summary>
        public EmployeeInfo Employee { get; set; }
        /// <summary>
        /// Result of uploading that employee.
        /// </summary>
        public bool Result { get; set; }
    }
}
