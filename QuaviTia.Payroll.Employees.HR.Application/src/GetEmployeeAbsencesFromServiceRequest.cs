/*
 * MediatR request to fetch absences from the service, authorised by a token and filtered by status
 * and by an optional UTC creation window.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsencesFromServiceRequest : IRequest<GetEmployeeAbsencesFromServiceResponse>
    {
        public string AuthenticationToken { get; set; }
        public IList<EmployeeAbsenceStatus> Statuses { get; set; }
        public DateTime? CreatedFromUtc { get; set; }
        public DateTime? CreatedToUtc { get; set; }
    }
}
