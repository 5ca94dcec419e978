/*
 * Returns every activity row from the repository as a list. The work runs synchronously inside the
 * async method, and on failure the list stays empty and the exception message is added.
 */
using MediatR;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetAllActivityHandler : IRequestHandler<GetAllActivityRequest, GetAllActivityResponse>
    {
        private readonly IActivityRepository _activityRepository;

        public GetAllActivityHandler(IActivityRepository activityRepository)
        {
            _activityRepository = activityRepository;
        }

        public async Task<GetAllActivityResponse> Handle(GetAllActivityRequest request, CancellationToken cancellationToken)
        {
            var response = new GetAllActivityResponse();

            try
            {
                // ToList runs the query here, inside the try, so errors from the query are caught
                // below.
                response.Activities = _activityRepository.GetAll().ToList();
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Activities keeps the empty list set by the response constructor.
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
