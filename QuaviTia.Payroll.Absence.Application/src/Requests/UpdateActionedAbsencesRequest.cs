/*
 * MediatR request carrying absence actions, each pairing an absence id with an actioned flag.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class UpdateActionedAbsencesRequest : IRequest<UpdateActionedAbsencesResponse>
    {
        public List<AbsenceAction> AbsencesToAction { get; set; }
    }
}
