using QuaviTia.Payroll.Absence.Domain.Model.Enums;

namespace QuaviTia.Payroll.Absence.Application.Interfaces
{
    /// <summary>
    /// Fields for setting one absence's status in the remote service.
    /// </summary>
    public class UpdateEmployeeAbsenceStatusRequest
    {
        /// <summary>
        /// CompanyId the absence belongs to.
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// AbsenceId that was passed back in the GetEmployeeAbsence response.
        /// </summary>
        public string AbsenceId { get; set; }

        /// <summary>
        /// JWT token that contains the session details.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// The state that the client wants to update the absence to.
        /// </summary>
        public EmployeeAbsenceStatus Status { get; set; }
    }
}
