/*
 * MediatR request listing notification absence ids to delete; its response reports how many were
 * removed.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class DeleteNotificationAbsencesRequest : IRequest<DeleteNotificationAbsencesResponse>
    {
        public IList<Guid> AbsenceIdsToDelete { get; set; }
    }
}
