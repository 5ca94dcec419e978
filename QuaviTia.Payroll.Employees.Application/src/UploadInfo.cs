namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// An employee sent to the online service, and whether sending succeeded.
    /// </summary>
    public class UploadInfo
    {
        public EmployeeInfo Employee { get; set; }

        public bool Result { get; set; }
    }
}
