/*
 * Exposes activity and lock operations by turning each call into a request sent through the
 * mediator of a newly started unit of work. The success flag and messages of the response are then
 * copied into a Result. The three global-lock methods and RemoveLocksAsync await the mediator.
 * GetAll blocks on the task instead and maps the returned activities to ActivityDto with
 * AutoMapper. Each unit of work lives only for one call, so no state is shared between calls
 * beyond the injected provider and mapper.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;
using QuaviTia.Payroll.Shared.Domain;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class ActivityController : IActivityController, IBaseController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public ActivityController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        /// <inheritdoc />
        public async Task<IResult<bool>> AddGlobalLockAsync()
        {
            // The using declaration disposes the unit of work when the method returns, after the
            // awaited response has been copied into the result.
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new AddGlobalLockRequest();

            var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);
            
            // Data is not assigned in the lock methods, unlike RemoveLocksAsync, so callers should
            // read Succeeded for the outcome.
            var result = new Result<bool>
            {
                Messages = response.Messages,
                Succeeded = response.Succeeded
            };

            return result;
        }

        /// <inheritdoc />
        public async Task<IResult<bool>> AddThirdPartyGlobalLockAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new AddThirdPartyGlobalLockRequest();

            var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

            var result = new Result<bool>
            {
                Messages = response.Messages,
                Succeeded = response.Succeeded
            };

            return result;
        }
        
        /// <inheritdoc />
        public async Task<IResult<bool>> RemoveGlobalLockAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new RemoveGlobalLockRequest();

            var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

            var result = new Result<bool>
            {
                Messages = response.Messages,
                Succeeded = response.Succeeded
            };

            return result;
        }

        /// <inheritdoc />
        public IResult<IList<ActivityDto>> GetAll()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new GetAllActivityRequest();

            // Send is not awaited; reading response.Result blocks until the handler finishes,
            // which keeps GetAll synchronous.
            var response = unitOfWork.Mediator.Send(request, CancellationToken.None);

            var activities = response.Result.Activities;
            // The AutoMap attribute on ActivityDto to the shared domain Activity supplies this
            // map, so each activity becomes one ActivityDto.
            var activityDtos = _mapper.Map<IList<ActivityDto>>(activities);

            var result = new Result<IList<ActivityDto>>()
            {
                Messages = response.Result.Messages,
                Succeeded = response.Result.Succeeded,
                Data = activityDtos
            };
            return result;
        }

        /// <inheritdoc />
        public async Task<IResult<bool>> RemoveLocksAsync(string username)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new RemoveLocksAsyncRequest
            {
                Username = username
            };

            var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

            // Data repeats Succeeded, so callers reading either the payload or the flag see the
            // same outcome.
            var result = new Result<bool>
            {
                Data = response.Succeeded,
                Messages = response.Messages,
                Succeeded = response.Succeeded
            };
            return result;
        }
    }
}
