/*
 * Company registration details passed optionally to IEmployeeOperations: name, PAYE reference,
 * account number, payroll and timesheet serial numbers, telephone and employer id. Property names
 * are lower camel case, unlike other DTOs here, so code matching by property name must use that
 * casing.
 */
namespace ImportTimesheets.AppServices.Interfaces
{
    using SDK.API.Interfaces;

    public class RegisterCompanyDto : IDTO
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public System.Collections.Generic.ICollection<IPropertyValidator> Validators { get; set; }

        public string companyName { get; set; }

        public string payeReference { get; set; }

        public string accountNumber { get; set; }

        public string payrollSerialNumber { get; set; }

        public string timesheetSerialNumber { get; set; }

        public string telephone { get; set; }

        public string employerId { get; set; }
    }
}
