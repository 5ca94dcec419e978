/*
 * Serves payroll-side absence notifications: it lists an employee's absences, marks absences as
 * actioned and deletes them. Each method opens its own unit of work and sends one request through
 * that unit's mediator. It copies the response's success flag and messages into a Result, mapping
 * domain data to DTOs where data is returned. The unit of work is disposed when the method
 * returns, so calls share nothing but the injected mapper and provider.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Domain;
using IResult = QuaviTia.Payroll.Common.IResult;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class AbsenceNotificationController : IAbsenceNotificationController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public AbsenceNotificationController(
            IMapper mapper,
            IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        public async Task<IResult<IList<PayrollEmployeeAbsenceDto>>> GetAsync(int empRef)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // The await sits inside the using block, so the unit of work stays open until the
                // mediator's response arrives.
                var response = await unitOfWork.Mediator.Send(new GetPayrollEmployeeAbsencesRequest(empRef));

                // Data is mapped from the response whatever Succeeded says; callers must check
                // Succeeded before trusting the list.
                var result = new Result<IList<PayrollEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<PayrollEmployeeAbsenceDto>>(response.PayrollEmployeeAbsences)
                };

                return result;
            }
        }

        public async Task<IResult> UpdateAbsences(IList<AbsenceActionDto> absencesToAction)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // The incoming DTOs become domain AbsenceAction objects through the map declared
                // by the AutoMap attribute on AbsenceActionDto.
                var response = await unitOfWork.Mediator.Send(new UpdateActionedAbsencesRequest
                {
                    AbsencesToAction = _mapper.Map<List<AbsenceAction>>(absencesToAction)
                });

                return new Result { Succeeded = response.Succeeded, Messages = response.Messages };
            }
        }

        public async Task<IResult> DeleteAbsences(IList<Guid> absenceIdsToDelete)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // The Guids go through unmapped.
                var response = await unitOfWork.Mediator.Send(new DeleteNotificationAbsencesRequest
                {
                    AbsenceIdsToDelete = absenceIdsToDelete
                });

                // Only status and messages come back, with no data.
                return new Result { Succeeded = response.Succeeded, Messages = response.Messages };
            }
        }
    }
}
