/*
 * Serves payroll absence notifications: reading an employee's absences, marking absences as
 * actioned and deleting notifications. Each method starts its own unit of work, sends one MediatR
 * request through that unit's mediator and copies the response's success flag and messages into a
 * Result. Domain data is mapped to DTOs on the way out and DTOs to domain models on the way in.
 * The unit of work is disposed only after the awaited send completes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Common;
using IResult = QuaviTia.Payroll.Common.IResult;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public class AbsenceNotificationController : IAbsenceNotificationController, IBaseController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public AbsenceNotificationController(IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _unitOfWorkProvider = unitOfWorkProvider;
        }
        
        public async Task<QuaviTia.Payroll.Common.IResult<IList<PayrollEmployeeAbsenceDto>>> GetAsync(int empRef)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetPayrollEmployeeAbsencesRequest(empRef);
                // CancellationToken.None means the caller cannot cancel the request once it is
                // sent.
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result<IList<PayrollEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<PayrollEmployeeAbsenceDto>>(response.PayrollEmployeeAbsences)
                };
            }
        }

        public async Task<IResult> UpdateAbsences(IList<AbsenceActionDto> absencesToAction)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new UpdateActionedAbsencesRequest
                {
                    AbsencesToAction = _mapper.Map<List<AbsenceAction>>(absencesToAction)
                };
                
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }

        public async Task<IResult> DeleteAbsences(IList<Guid> absenceIdsToDelete)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new DeleteNotificationAbsencesRequest
                {
                    AbsenceIdsToDelete = absenceIdsToDelete
                };
                
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }
    }
}
