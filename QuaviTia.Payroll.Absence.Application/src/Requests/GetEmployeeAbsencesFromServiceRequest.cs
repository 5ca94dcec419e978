/*
 * Immutable MediatR request for fetching employee absences from a service. It holds a required
 * token plus optional status and creation-date filters.
 */
using System;
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.Types;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class GetEmployeeAbsencesFromServiceRequest : IRequest<GetEmployeeAbsencesFromServiceResponse>
    {
        public GetEmployeeAbsencesFromServiceRequest(
            string authenticationToken,
            IList<EmployeeAbsenceStatus> employeeAbsenceStatuses = null,
            DateTime? createdStartDate = null,
            DateTime? createdEndDate = null)
        {
            // A null token throws at construction, so every instance carries one; an empty string
            // is still accepted.
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken), "Authentication token cannot be null.");

            // When null is passed, the initializer's empty list is kept, so this property is never
            // null.
            if (employeeAbsenceStatuses != null)
            {
                EmployeeAbsenceStatuses = employeeAbsenceStatuses;
            }

            CreatedStartDate = createdStartDate;

            CreatedEndDate = createdEndDate;

        }

        public string AuthenticationToken { get; }

        public DateTime? CreatedStartDate { get; }

        public DateTime? CreatedEndDate { get; }

        public IList<EmployeeAbsenceStatus> EmployeeAbsenceStatuses { get; } = new List<EmployeeAbsenceStatus>();
    }
}
