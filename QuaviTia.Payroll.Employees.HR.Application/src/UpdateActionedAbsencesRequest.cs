/*
 * MediatR request carrying the list of absence actions to apply.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateActionedAbsencesRequest : IRequest<UpdateActionedAbsencesResponse>
    {
        public List<AbsenceAction> AbsencesToAction { get; set; }
    }
}
