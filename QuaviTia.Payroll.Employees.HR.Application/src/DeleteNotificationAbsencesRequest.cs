/*
 * MediatR request naming, by Guid, the absence notifications to delete.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteNotificationAbsencesRequest : IRequest<DeleteNotificationAbsencesResponse>
    {
        public IList<Guid> AbsenceIdsToDelete { get; set; }
    }
}
